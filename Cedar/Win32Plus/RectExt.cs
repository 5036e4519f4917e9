/*
 * Wraps a native RECT in a mutable value type that converts implicitly both ways, so it can be
 * passed wherever a RECT is expected. Width and Height are worked out from the edges. Moving
 * shifts both edges on each axis, so the size is kept. CenterInRect works out a new top-left
 * corner and passes it through MoveTo down to MoveBy.
 */
using System;
using System.Drawing;

using Cedar.Win32;

namespace Cedar.Win32Plus
{
	public struct RectExt
	{
		// Private data

		RECT ntvRectangle;

		// Construction

		public RectExt(RECT nativeRect)
		{
			ntvRectangle = nativeRect;
		}

		/// <summary>
		/// The this() call zero-initializes the struct, which lets the constructor assign the
		/// native rectangle one field at a time.
		/// </summary>
		public RectExt(Rectangle rect) : this() {
			ntvRectangle.left = rect.Left;
			ntvRectangle.right = rect.Right;
			ntvRectangle.top = rect.Top;
			ntvRectangle.bottom = rect.Bottom;
		}

		// Properties

		public int	Width			{ get {return (ntvRectangle.right - ntvRectangle.left);} }
		public int	Height			{ get {return (ntvRectangle.bottom - ntvRectangle.top);} }
		public int	Right			{ get {return (ntvRectangle.right); } set {ntvRectangle.right = value;} }
		public int	Left			{ get {return (ntvRectangle.left); } set {ntvRectangle.left = value;} }
		public int	Top				{ get {return (ntvRectangle.top); } set {ntvRectangle.top = value;} }
		public int	Bottom			{ get {return (ntvRectangle.bottom); } set {ntvRectangle.bottom = value;} }

		// Type convertion

		public static implicit operator RectExt(RECT nativeRect)
		{	
			return (new RectExt(nativeRect));
		}

		public static implicit operator RECT(RectExt extRect)
		{
			return (extRect.ntvRectangle);
		}

		// Member functions
		
		public void CenterInRect(RECT refRectangle)
		{
			// Example: with a reference rectangle from left 0 to right 100 and a width of 40,
			// (100+0-40)/2 = 30, so the rectangle then spans 30 to 70. An odd remainder is dropped
			// by integer division.
			MoveTo( (refRectangle.right + refRectangle.left - Width)/2 ,
				    (refRectangle.top + refRectangle.bottom - Height)/2 );
		}

		public void MoveTo(int left, int top)
		{
			MoveBy( left - this.ntvRectangle.left,  top - this.ntvRectangle.top );
		}

		public void MoveBy(int horzOffset, int vertOffset)
		{
			ntvRectangle.left += horzOffset;
			ntvRectangle.right += horzOffset;

			ntvRectangle.top += vertOffset;
			ntvRectangle.bottom += vertOffset;
		}
	}
}
