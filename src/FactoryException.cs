/*
 * Thrown when a Factory is constructed before Initialize has set its kernel.
 */
namespace DalveRel.Common.DI
{
    public class FactoryException : System.ApplicationException
    {
        public FactoryException() : base("Initialize has not been called." )
        {
        }
    }
}
