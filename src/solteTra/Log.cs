/*
 * Exposes a static Write method that takes a message string.
 */
namespace solteTra
{
    class Log
    {

        public static void Write(string Message)
        {
        }
    }
}
