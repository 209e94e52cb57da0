/*
 * Abstract base that supplies empty, overridable ISupportInitialize begin and end hooks.
 */
using System.ComponentModel;

namespace Common
{
	public abstract class IObject : ISupportInitialize
	{
		public virtual void BeginInit()
		{
			
		}

		public virtual void EndInit()
		{
			
		}
	}
}
