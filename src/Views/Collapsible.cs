using System;
using System.Windows.Forms;

namespace Mx80HARTGatewayGUI.Views
{
    /// <summary>
    /// The member StruturedParameter is spelled as it stands; renaming it alters its name in any
    /// code that uses it or stores it as text.
    /// </summary>
    public enum ParameterEntryType
    {
        Parameter, ParameterGroup, StruturedParameter
    }
	/// <summary>
	/// Handler types for the four stages of a panel expanding or collapsing.
	/// </summary>
	public delegate void ExpandingEventHandler(object sender, ExpandingEventArgs e);
	public delegate void ExpandedEventHandler(object sender, ExpandedEventArgs e);
	public delegate void CollapsingEventHandler(object sender, CollapsingEventArgs e);
	public delegate void CollapsedEventHandler(object sender, CollapsedEventArgs e);
	/// <summary>
	/// A separate type from System.Drawing.Drawing2D.LinearGradientMode; it adds a None member, so
	/// the values cannot be cast between the two without checking for None first.
	/// </summary>
	public enum LinearGradientMode
    {
        /// <summary>
        /// Horizontal gradient. The start colour is on the left, the end colour is on the right.
        /// </summary>
		Horizontal,

        /// <summary>
        /// Vertical gradient. The start colour is on the top, the end colour is on the bottom.
        /// </summary>
		Vertical,

        /// <summary>
        /// Forward diagonal gradient. The start colour is on the upper-left, the end colour is on the lower-right.
        /// </summary>
		ForwardDiagonal,

        /// <summary>
        /// Backward diagonal gradient. The start colour is on the upper-right, the end colour is on the lower-left.
        /// </summary>
		BackwardDiagonal,

        /// <summary>
        /// No gradient.
        /// </summary>
		None
    }
	/// <summary>
	/// Specifies which corners will be curved
	/// </summary>
	[Flags]
	public enum CornerCurveMode
	{
		/// <summary>
		/// No corners will be curved
		/// </summary>
		None = 0,

		/// <summary>
		/// Top-left corner will be curved
		/// </summary>
		TopLeft = 1 << 0,

		/// <summary>
		/// Top-right corner will be curved
		/// </summary>
		TopRight = 1 << 1,

		/// <summary>
		/// Both top corners will be curved
		/// </summary>
		TopLeftTopRight = (TopLeft | TopRight),

		/// <summary>
		/// Back-left corner will be curved
		/// </summary>
		BottomLeft = 1 << 2,

		/// <summary>
		/// Top-left and back-left corners will be curved
		/// </summary>
		TopLeftBottomLeft = (TopLeft | BottomLeft),

		/// <summary>
		/// Top-right and back-left corners will be curved
		/// </summary>
		TopRightBottomLeft = (TopRight | BottomLeft),

		/// <summary>
		/// All corners except bottom-right will be curved
		/// </summary>
		TopLeftTopRightBottomLeft = (TopLeftTopRight | BottomLeft),

		/// <summary>
		/// Back-right corner will be curved
		/// </summary>
		BottomRight = 1 << 3,

		/// <summary>
		/// Top-left and back-right corners will be curved
		/// </summary>
		BottomRightTopLeft = (BottomRight | TopLeft),

		/// <summary>
		/// Top-right and back-right corners will be curved
		/// </summary>
		BottomRightTopRight = (BottomRight | TopRight),

		/// <summary>
		/// All corners except back-left will be curved
		/// </summary>
		BottomRightTopLeftTopRight = (BottomRight | TopLeftTopRight),

		/// <summary>
		/// Back-left and back-right corners will be curved
		/// </summary>
		BottomRightBottomLeft = (BottomRight | BottomLeft),

		/// <summary>
		/// All corners except top-right will be curved
		/// </summary>
		BottomRightTopLeftBottomLeft = (BottomRightBottomLeft | TopLeft),

		/// <summary>
		/// All corners except top-left will be curved
		/// </summary>
		BottomRightTopRightBottomLeft = (BottomRightBottomLeft | TopRight),

		/// <summary>
		/// All corners will be curved
		/// </summary>
		All = TopLeftTopRightBottomLeft | BottomRight
	}
}
