using UnityEngine;

///screen split
/// 	top 	middle 	bottom
///		tl 		tr		mleft
///		mright	bleft	bright

public enum TouchPosition {
	/// <summary>
	/// Nine screen regions: three bands and six corner or side areas.
	/// </summary>
	Top,
	Middle,
	Bottom,
	TopLeft,
	TopRight,
	MiddleLeft,
	MiddleRight,
	BottomLeft,
	BottomRight,
}

//this struct is not used by the system, but may help on some extended touch control scripts
struct casthit {
	public int 		index;
	public float 	distance;
	public string 	name;
}
