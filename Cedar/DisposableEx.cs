using System;

namespace Cedar
{
	/// <summary>
	/// Implements IDisposableEx: the full dispose pattern with a finalizer and the Disposed event.
	/// </summary>
	public abstract class DisposableEx : IDisposableEx
	{
		private bool disposed = false;

		public event EventHandler Disposed;

		protected DisposableEx() {}

		~DisposableEx()
		{
			Dispose(false);
		}

		public void Dispose()
		{
			if (disposed)
				return;

			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Derived classes free their resources and then call the base.
		/// </summary>
		protected virtual void Dispose(bool fDisposing)
		{
			disposed = true;

			if (fDisposing  &&  Disposed != null)
				Disposed(this, EventArgs.Empty);
		}

		protected void ThrowIfDisposed()
		{
			if (disposed)
				throw new ObjectDisposedException(GetType().Name);
		}
	}
}
