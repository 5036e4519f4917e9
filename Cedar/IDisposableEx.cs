using System;

namespace Cedar
{
	/// <summary>
	/// IDisposable that tells when it has been disposed.
	/// </summary>
	public interface IDisposableEx : IDisposable
	{
		event EventHandler Disposed;
	}
}
