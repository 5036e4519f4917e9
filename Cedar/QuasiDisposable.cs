using System;

namespace Cedar
{
	/// <summary>
	/// IDisposable pattern without a finalizer: Dispose(true) runs only on an explicit Dispose.
	/// </summary>
	public abstract class QuasiDisposable : IDisposable
	{
		protected QuasiDisposable() {}

		public void Dispose()
		{
			Dispose(true);
		}

		protected virtual void Dispose(bool fDisposing) {}
	}
}
