using System;
using System.Runtime.InteropServices;

using VecNet;

namespace ControllerNet
{
    /// <summary>
    /// сенсоры, оценивающие состояние других юнитов
    /// </summary>
    public class SensedRobot
    {

    	/// <summary>
    	/// идентификатор робота
    	/// </summary>
    	public int m_RobotID;

    	/// <summary>
    	/// положение относительно центра робота
    	/// </summary>
    	public Vec m_Position;

    	/// <summary>
    	/// ориентация в соответствии с ориентацией сенсора
    	/// </summary>
    	public double m_Orientation;

    }

    public class SensedMunition
    {

    	/// <summary>
    	/// идентификатор боеприпаса
    	/// </summary>
    	public int m_MunitionID;

    	/// <summary>
    	/// положение боеприпаса относительно центра робота
    	/// </summary>
    	public Vec m_Position;

    }

    /// <summary>
    /// Обёртка для Controller_t
    /// выделяет и освобождает память под контроллер
    /// предоставляет интерфейс доступа
    /// </summary>
    public partial class Controller : IDisposable
    {

        // Нативный указатель
        private unsafe Controller_t* m_Controller;

        public unsafe Controller()
        {
            // Unmanaged block that the GC does not reclaim, so a failed construction must free it
            // below.
            Controller_t* memory = (Controller_t*)Marshal.AllocHGlobal(8);
            try
            {
                // m_Controller is assigned only if Construct returns, so it never points at the
                // freed block.
                m_Controller = Controller_t.Construct(memory);
            }
            catch
            {
                // Память освобождается, если конструирование не удалось
                Marshal.FreeHGlobal((IntPtr)memory);
                // Rethrow keeps the original exception and stack, so callers see why construction
                // failed.
                throw;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Suppression comes after Dispose(true), so if that call throws, the finalizer still
            // runs.
            GC.SuppressFinalize(this);  // Подавление вызова финализатора GC дополнительно
        }

        public void __dtor()
        {
            GC.SuppressFinalize(this);  // Подавление вызова финализатора GC
            Dispose(false);                 // Явный вызов
        }

        ~Controller()
        {
            Dispose(false);
        }

        /// <summary>
        /// освобождает блок контроллера один раз
        /// </summary>
        protected virtual unsafe void Dispose(bool disposing)
        {
            Marshal.FreeHGlobal((IntPtr)m_Controller);
            m_Controller = null;
        }

    };

}
