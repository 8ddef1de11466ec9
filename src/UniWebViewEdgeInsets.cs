using System;

/// <summary>
/// Define the top, left, bottom and right insets of a plain rect. It is similar
/// to Unity's RectOffset struct, but designed for use with UniWebView
/// specifically.
/// </summary>
[Serializable]
public class UniWebViewEdgeInsets {
    /// <summary>
    /// Top value of the inset.
    /// </summary>
	public int top;
    /// <summary>
    /// Left value of the inset.
    /// </summary>
    public int left;
    /// <summary>
    /// Bottom value of the inset.
    /// </summary>
    public int bottom;
    /// <summary>
    /// Right value of the inset.
    /// </summary>
    public int right;

    /// <summary>
    /// Initializes a new instance of the <see cref="UniWebViewEdgeInsets"/> class
    /// with the given insets.
    /// </summary>
    /// <param name="aTop">Top value of the inset.</param>
    /// <param name="aLeft">Left value of the inset.</param>
    /// <param name="aBottom">Bottom value of the inset.</param>
    /// <param name="aRight">Right value of the inset.</param>
	public UniWebViewEdgeInsets (int aTop, int aLeft, int aBottom, int aRight) {
		top = aTop;
		left = aLeft;
		bottom = aBottom;
		right = aRight;
	}

    /// <summary>
    /// Check whether a <see cref="UniWebViewEdgeInsets"/> is equal to another one.
    /// </summary>
    /// <returns>Whether the two instances are equal.</returns>
    /// <param name="inset1">First inset.</param>
    /// <param name="inset2">Second inset.</param>
	public static bool operator ==(UniWebViewEdgeInsets inset1, UniWebViewEdgeInsets inset2) {
		// Two null references are equal, and a null and a non-null inset are not. Equals is never
		// called on a null left side.
		if (ReferenceEquals(inset1, null)) return ReferenceEquals(inset2, null);
		return inset1.Equals(inset2);
	}

    /// <summary>
    /// Check whether a <see cref="UniWebViewEdgeInsets"/> is not equal to another one.
    /// </summary>
    /// <returns>Whether the two instances are not equal.</returns>
    /// <param name="inset1">First inset.</param>
    /// <param name="inset2">Second inset.</param>
	public static bool operator !=(UniWebViewEdgeInsets inset1, UniWebViewEdgeInsets inset2) {
		// This mirrors ==, so a != b is always the opposite of a == b, including when either side
		// is null.
		if (ReferenceEquals(inset1, null)) return !ReferenceEquals(inset2, null);
		return !inset1.Equals(inset2);
	}

    /// <summary>
    /// Gets the hash code for an instance of the <see cref="UniWebViewEdgeInsets"/>.
    /// </summary>
    /// <returns>The hash code.</returns>
	public override int GetHashCode() {
		// Only the sum is hashed. Equal insets always share a hash, and so do insets with equal
		// sums: (1,2,3,4) and (4,3,2,1) both hash from 10.
		return (top + left + bottom + right).GetHashCode();
	}

    /// <summary>
    /// Check whether a <see cref="UniWebViewEdgeInsets"/> instance equals to another object instance.
    /// </summary>
    /// <param name="obj">Another object instance to do the compare.</param>
    /// <returns>Whether the two instances are equal.</returns>
	public override bool Equals (object obj) {
		// The exact runtime type must match, so a subclass instance never equals a base instance
		// even when all four values are the same.
		if (obj == null || this.GetType() != obj.GetType()) return false;

		UniWebViewEdgeInsets inset = (UniWebViewEdgeInsets)obj;
		return top == inset.top && left == inset.left && bottom == inset.bottom && right == inset.right;
	}
}
