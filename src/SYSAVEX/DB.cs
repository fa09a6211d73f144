/*
 * Empty abstract base that can be subclassed but never instantiated directly.
 */
namespace SYSAVEX
{
    public abstract class DB
    {
        protected DB()
        {
        }
    }
  
}
