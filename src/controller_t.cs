namespace ControllerNet
{
    /// <summary>
    /// Нативный контроллер, размещаемый обёрткой Controller в неуправляемом блоке
    /// </summary>
    public struct Controller_t
    {

        /// <summary>
        /// конструирует Controller_t в переданном блоке и возвращает указатель на него
        /// </summary>
        public static unsafe Controller_t* Construct(Controller_t* memory)
        {
            *memory = new Controller_t();
            return memory;
        }

    }
}
