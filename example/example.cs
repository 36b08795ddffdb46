/*
 * Creates a controller in a using block, builds one sensed robot and one munition with fixed field
 * values, and prints them. It then constructs another controller and calls __dtor on it directly.
 */
#:project ../src/ControllerNet.csproj
using System;
using ControllerNet;
using VecNet;

// The using block disposes the controller when the block ends.
using (var controller = new Controller())
{
    var robot = new SensedRobot { m_RobotID = 1, m_Position = new Vec(3, 4), m_Orientation = 0.5 };
    var munition = new SensedMunition { m_MunitionID = 7, m_Position = new Vec(-1, 2) };
    Console.WriteLine($"robot {robot.m_RobotID} at ({robot.m_Position.x}, {robot.m_Position.y}), orientation {robot.m_Orientation}");
    Console.WriteLine($"munition {munition.m_MunitionID} at ({munition.m_Position.x}, {munition.m_Position.y})");
}

new Controller().__dtor();
