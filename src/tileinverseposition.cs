/// <summary>
/// Handles a mouse click on this object by checking twenty assigned tiles in turn and either
/// swapping places with a green tile or taking the green color from it. The click first stores this
/// object's x and y in two boxed fields, then colors this object green if all twenty tiles are red.
/// Each tile is then tested in index order: a green tile exactly one unit away trades x and y with
/// this object and turns red, while a green tile at any other distance turns red and this object
/// turns green. The blocks share this object's position and color, so each block sees what the
/// earlier ones changed.
/// </summary>
[System.Serializable]
public class tileinverseposition : UnityEngine.MonoBehaviour {
	/// <summary>
	/// Holds this object's x, boxed as object. It is taken at the start of each click and unboxed
	/// to a float when a green tile is sent to this object's old spot. It is not updated after a
	/// swap, so every swap in one click sends its tile to the same pre-click x.
	/// </summary>
	public object xtemp;
	/// <summary>
	/// The y partner of xtemp, captured and read the same way. Together they form the pre-click
	/// point with no z, since each tile keeps its own z when moved.
	/// </summary>
	public object ytemp;
	/// <summary>
	/// The twenty tiles are read in the fixed order tile1 to tile20, and each is dereferenced in
	/// its own block, so every one must be assigned for a click to run to the end.
	/// </summary>
	public UnityEngine.GameObject tile1;
	public UnityEngine.GameObject tile2;
	public UnityEngine.GameObject tile3;
	public UnityEngine.GameObject tile4;
	public UnityEngine.GameObject tile5;
	public UnityEngine.GameObject tile6;
	public UnityEngine.GameObject tile7;
	public UnityEngine.GameObject tile8;
	public UnityEngine.GameObject tile9;
	public UnityEngine.GameObject tile10;
	public UnityEngine.GameObject tile11;
	public UnityEngine.GameObject tile12;
	public UnityEngine.GameObject tile13;
	public UnityEngine.GameObject tile14;
	public UnityEngine.GameObject tile15;
	public UnityEngine.GameObject tile16;
	public UnityEngine.GameObject tile17;
	public UnityEngine.GameObject tile18;
	public UnityEngine.GameObject tile19;
	public UnityEngine.GameObject tile20;
	/// <summary>
	/// Runs once per click on this object and does all its work in the order written. Between
	/// clicks it keeps no state other than positions, colors and the two temp fields.
	/// </summary>
	public virtual void OnMouseDown() {
// Captured before any block can move this object, so xtemp and ytemp keep the click-start point
// even after a swap.
xtemp = transform.position.x;
ytemp = transform.position.y;
// All twenty must be red. The && chain stops at the first tile that is not red, so with tile3
// green the check reads tile1 to tile3 and skips the rest.
if (((tile1.renderer.material.color == UnityEngine.Color.red) && (tile2.renderer.material.color == UnityEngine.Color.red) && (tile3.renderer.material.color == UnityEngine.Color.red) && (tile4.renderer.material.color == UnityEngine.Color.red) && (tile5.renderer.material.color == UnityEngine.Color.red) && (tile6.renderer.material.color == UnityEngine.Color.red) && (tile7.renderer.material.color == UnityEngine.Color.red) && (tile8.renderer.material.color == UnityEngine.Color.red) && (tile9.renderer.material.color == UnityEngine.Color.red) && (tile10.renderer.material.color == UnityEngine.Color.red) && (tile11.renderer.material.color == UnityEngine.Color.red) && (tile12.renderer.material.color == UnityEngine.Color.red) && (tile13.renderer.material.color == UnityEngine.Color.red) && (tile14.renderer.material.color == UnityEngine.Color.red) && (tile15.renderer.material.color == UnityEngine.Color.red) && (tile16.renderer.material.color == UnityEngine.Color.red) && (tile17.renderer.material.color == UnityEngine.Color.red) && (tile18.renderer.material.color == UnityEngine.Color.red) && (tile19.renderer.material.color == UnityEngine.Color.red) && (tile20.renderer.material.color == UnityEngine.Color.red))) {
// Turning green here moves nothing by itself. The tile blocks below act only on tiles whose color
// is green at the moment each block is reached.
renderer.material.color = UnityEngine.Color.green;
}
// Block for tile1; tile2 to tile20 repeat it step for step. Entry depends only on the tile being
// green when the block is reached.
if ((tile1.renderer.material.color == UnityEngine.Color.green)) {
// Distance is the full 3D length, compared for exact equality with 1. Example: this at (2,3,0) and
// the tile at (3,3,0) give 1, which takes the swap path; the tile at (3,4,0) gives about 1.414,
// which takes the else path. A length that is only near 1 because of float rounding also goes to
// the else path.
if (((UnityEngine.Vector3.Distance(transform.position, tile1.transform.position) == 1))) {
// With distance exactly 1, equal x and y leave only z one unit apart, e.g. this at (2,3,0) and the
// tile at (2,3,1). Nothing changes then and the tile stays green.
if (((((transform.position.x == tile1.transform.position.x)) && ((transform.position.y == tile1.transform.position.y))))) {
} else {
// Vector3 is a struct, so the position is copied, edited and written back. x and y are set in two
// such rounds, and z stays this object's own.
UnityEngine.Vector3 position = transform.position;
position.x = tile1.transform.position.x;
transform.position = position;
position = transform.position;
position.y = tile1.transform.position.y;
transform.position = position;
// The tile goes to the click-start point from xtemp and ytemp, not to this object's current
// position, which now equals the tile's own x and y. The tile keeps its z. Example: this at
// (2,3,0) and the tile at (3,3,0) end at (3,3,0) and (2,3,0).
UnityEngine.Vector3 positionverte = tile1.transform.position;
// UnboxSingle turns the boxed click-start x back into a float for the Vector3 field.
positionverte.x = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(xtemp);
tile1.transform.position = positionverte;
positionverte = tile1.transform.position;
positionverte.y = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(ytemp);
tile1.transform.position = positionverte;
// After the swap the tile is red, while this object's color is left as it was.
tile1.renderer.material.color = UnityEngine.Color.red;
}
} else {
// The tile is not exactly one unit away, so green passes from the tile to this object and neither
// moves. Example: a tile at (3,4,0), seen from (2,3,0), turns red and this object turns green.
tile1.renderer.material.color = UnityEngine.Color.red;
renderer.material.color = UnityEngine.Color.green;
}
}
// Runs after tile1's block and sees its results. Example: this at (2,3,0), tile1 green at (3,3,0),
// tile2 green at (1,3,0). tile1 swaps and puts this at (3,3,0), so tile2 is now 2 away and takes
// the else path instead of swapping.
if ((tile2.renderer.material.color == UnityEngine.Color.green)) {
if (((UnityEngine.Vector3.Distance(transform.position, tile2.transform.position) == 1))) {
if (((((transform.position.x == tile2.transform.position.x)) && ((transform.position.y == tile2.transform.position.y))))) {
} else {
UnityEngine.Vector3 position = transform.position;
position.x = tile2.transform.position.x;
transform.position = position;
position = transform.position;
position.y = tile2.transform.position.y;
transform.position = position;
UnityEngine.Vector3 positionverte = tile2.transform.position;
// xtemp is still the click-start x here. Example: this at (2,3,0), tile1 green at (3,3,0), tile2
// green at (4,3,0). tile1 swaps to (2,3,0) and this reaches (3,3,0). tile2 is then 1 away and
// swaps too, landing at x 2, y 3, the same x and y as tile1.
positionverte.x = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(xtemp);
tile2.transform.position = positionverte;
positionverte = tile2.transform.position;
positionverte.y = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(ytemp);
tile2.transform.position = positionverte;
tile2.renderer.material.color = UnityEngine.Color.red;
}
} else {
tile2.renderer.material.color = UnityEngine.Color.red;
renderer.material.color = UnityEngine.Color.green;
}
}
// The swap path never changes this object's color, so a swap here can be followed by more swaps in
// later blocks. Each of those is measured from the spot this object has just moved to.
if ((tile3.renderer.material.color == UnityEngine.Color.green)) {
if (((UnityEngine.Vector3.Distance(transform.position, tile3.transform.position) == 1))) {
if (((((transform.position.x == tile3.transform.position.x)) && ((transform.position.y == tile3.transform.position.y))))) {
} else {
UnityEngine.Vector3 position = transform.position;
position.x = tile3.transform.position.x;
transform.position = position;
position = transform.position;
position.y = tile3.transform.position.y;
transform.position = position;
UnityEngine.Vector3 positionverte = tile3.transform.position;
positionverte.x = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(xtemp);
tile3.transform.position = positionverte;
positionverte = tile3.transform.position;
positionverte.y = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(ytemp);
tile3.transform.position = positionverte;
tile3.renderer.material.color = UnityEngine.Color.red;
}
} else {
// The else path does not test this object's color first, so it sets green whether this object was
// red or already green.
tile3.renderer.material.color = UnityEngine.Color.red;
renderer.material.color = UnityEngine.Color.green;
}
}
if ((tile4.renderer.material.color == UnityEngine.Color.green)) {
if (((UnityEngine.Vector3.Distance(transform.position, tile4.transform.position) == 1))) {
if (((((transform.position.x == tile4.transform.position.x)) && ((transform.position.y == tile4.transform.position.y))))) {
} else {
UnityEngine.Vector3 position = transform.position;
position.x = tile4.transform.position.x;
transform.position = position;
position = transform.position;
position.y = tile4.transform.position.y;
transform.position = position;
UnityEngine.Vector3 positionverte = tile4.transform.position;
positionverte.x = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(xtemp);
tile4.transform.position = positionverte;
positionverte = tile4.transform.position;
positionverte.y = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(ytemp);
tile4.transform.position = positionverte;
tile4.renderer.material.color = UnityEngine.Color.red;
}
} else {
tile4.renderer.material.color = UnityEngine.Color.red;
renderer.material.color = UnityEngine.Color.green;
}
}
// Blocks run in index order, so which green tile is handled first depends on the field numbering,
// not on where the tiles sit.
if ((tile5.renderer.material.color == UnityEngine.Color.green)) {
if (((UnityEngine.Vector3.Distance(transform.position, tile5.transform.position) == 1))) {
if (((((transform.position.x == tile5.transform.position.x)) && ((transform.position.y == tile5.transform.position.y))))) {
} else {
UnityEngine.Vector3 position = transform.position;
position.x = tile5.transform.position.x;
transform.position = position;
position = transform.position;
position.y = tile5.transform.position.y;
transform.position = position;
UnityEngine.Vector3 positionverte = tile5.transform.position;
positionverte.x = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(xtemp);
tile5.transform.position = positionverte;
positionverte = tile5.transform.position;
positionverte.y = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(ytemp);
tile5.transform.position = positionverte;
tile5.renderer.material.color = UnityEngine.Color.red;
}
} else {
tile5.renderer.material.color = UnityEngine.Color.red;
renderer.material.color = UnityEngine.Color.green;
}
}
if ((tile6.renderer.material.color == UnityEngine.Color.green)) {
if (((UnityEngine.Vector3.Distance(transform.position, tile6.transform.position) == 1))) {
if (((((transform.position.x == tile6.transform.position.x)) && ((transform.position.y == tile6.transform.position.y))))) {
} else {
UnityEngine.Vector3 position = transform.position;
position.x = tile6.transform.position.x;
transform.position = position;
position = transform.position;
position.y = tile6.transform.position.y;
transform.position = position;
UnityEngine.Vector3 positionverte = tile6.transform.position;
positionverte.x = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(xtemp);
tile6.transform.position = positionverte;
positionverte = tile6.transform.position;
positionverte.y = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(ytemp);
tile6.transform.position = positionverte;
tile6.renderer.material.color = UnityEngine.Color.red;
}
} else {
tile6.renderer.material.color = UnityEngine.Color.red;
renderer.material.color = UnityEngine.Color.green;
}
}
if ((tile7.renderer.material.color == UnityEngine.Color.green)) {
if (((UnityEngine.Vector3.Distance(transform.position, tile7.transform.position) == 1))) {
if (((((transform.position.x == tile7.transform.position.x)) && ((transform.position.y == tile7.transform.position.y))))) {
} else {
UnityEngine.Vector3 position = transform.position;
position.x = tile7.transform.position.x;
transform.position = position;
position = transform.position;
position.y = tile7.transform.position.y;
transform.position = position;
UnityEngine.Vector3 positionverte = tile7.transform.position;
positionverte.x = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(xtemp);
tile7.transform.position = positionverte;
positionverte = tile7.transform.position;
positionverte.y = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(ytemp);
tile7.transform.position = positionverte;
tile7.renderer.material.color = UnityEngine.Color.red;
}
} else {
tile7.renderer.material.color = UnityEngine.Color.red;
renderer.material.color = UnityEngine.Color.green;
}
}
// Both paths leave the tile's own z in place even though the distance test counts z. Tiles at
// different depths can therefore fail the test while lining up in x and y.
if ((tile8.renderer.material.color == UnityEngine.Color.green)) {
if (((UnityEngine.Vector3.Distance(transform.position, tile8.transform.position) == 1))) {
if (((((transform.position.x == tile8.transform.position.x)) && ((transform.position.y == tile8.transform.position.y))))) {
} else {
UnityEngine.Vector3 position = transform.position;
position.x = tile8.transform.position.x;
transform.position = position;
position = transform.position;
position.y = tile8.transform.position.y;
transform.position = position;
UnityEngine.Vector3 positionverte = tile8.transform.position;
positionverte.x = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(xtemp);
tile8.transform.position = positionverte;
positionverte = tile8.transform.position;
positionverte.y = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(ytemp);
tile8.transform.position = positionverte;
tile8.renderer.material.color = UnityEngine.Color.red;
}
} else {
tile8.renderer.material.color = UnityEngine.Color.red;
renderer.material.color = UnityEngine.Color.green;
}
}
if ((tile9.renderer.material.color == UnityEngine.Color.green)) {
if (((UnityEngine.Vector3.Distance(transform.position, tile9.transform.position) == 1))) {
if (((((transform.position.x == tile9.transform.position.x)) && ((transform.position.y == tile9.transform.position.y))))) {
} else {
UnityEngine.Vector3 position = transform.position;
position.x = tile9.transform.position.x;
transform.position = position;
position = transform.position;
position.y = tile9.transform.position.y;
transform.position = position;
UnityEngine.Vector3 positionverte = tile9.transform.position;
positionverte.x = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(xtemp);
tile9.transform.position = positionverte;
positionverte = tile9.transform.position;
positionverte.y = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(ytemp);
tile9.transform.position = positionverte;
tile9.renderer.material.color = UnityEngine.Color.red;
}
} else {
tile9.renderer.material.color = UnityEngine.Color.red;
renderer.material.color = UnityEngine.Color.green;
}
}
if ((tile10.renderer.material.color == UnityEngine.Color.green)) {
if (((UnityEngine.Vector3.Distance(transform.position, tile10.transform.position) == 1))) {
if (((((transform.position.x == tile10.transform.position.x)) && ((transform.position.y == tile10.transform.position.y))))) {
} else {
UnityEngine.Vector3 position = transform.position;
position.x = tile10.transform.position.x;
transform.position = position;
position = transform.position;
position.y = tile10.transform.position.y;
transform.position = position;
UnityEngine.Vector3 positionverte = tile10.transform.position;
positionverte.x = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(xtemp);
tile10.transform.position = positionverte;
positionverte = tile10.transform.position;
positionverte.y = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(ytemp);
tile10.transform.position = positionverte;
tile10.renderer.material.color = UnityEngine.Color.red;
}
} else {
tile10.renderer.material.color = UnityEngine.Color.red;
renderer.material.color = UnityEngine.Color.green;
}
}
if ((tile11.renderer.material.color == UnityEngine.Color.green)) {
if (((UnityEngine.Vector3.Distance(transform.position, tile11.transform.position) == 1))) {
if (((((transform.position.x == tile11.transform.position.x)) && ((transform.position.y == tile11.transform.position.y))))) {
} else {
UnityEngine.Vector3 position = transform.position;
position.x = tile11.transform.position.x;
transform.position = position;
position = transform.position;
position.y = tile11.transform.position.y;
transform.position = position;
UnityEngine.Vector3 positionverte = tile11.transform.position;
positionverte.x = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(xtemp);
tile11.transform.position = positionverte;
positionverte = tile11.transform.position;
positionverte.y = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(ytemp);
tile11.transform.position = positionverte;
tile11.renderer.material.color = UnityEngine.Color.red;
}
} else {
tile11.renderer.material.color = UnityEngine.Color.red;
renderer.material.color = UnityEngine.Color.green;
}
}
if ((tile12.renderer.material.color == UnityEngine.Color.green)) {
if (((UnityEngine.Vector3.Distance(transform.position, tile12.transform.position) == 1))) {
if (((((transform.position.x == tile12.transform.position.x)) && ((transform.position.y == tile12.transform.position.y))))) {
} else {
UnityEngine.Vector3 position = transform.position;
position.x = tile12.transform.position.x;
transform.position = position;
position = transform.position;
position.y = tile12.transform.position.y;
transform.position = position;
UnityEngine.Vector3 positionverte = tile12.transform.position;
positionverte.x = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(xtemp);
tile12.transform.position = positionverte;
positionverte = tile12.transform.position;
positionverte.y = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(ytemp);
tile12.transform.position = positionverte;
tile12.renderer.material.color = UnityEngine.Color.red;
}
} else {
tile12.renderer.material.color = UnityEngine.Color.red;
renderer.material.color = UnityEngine.Color.green;
}
}
if ((tile13.renderer.material.color == UnityEngine.Color.green)) {
if (((UnityEngine.Vector3.Distance(transform.position, tile13.transform.position) == 1))) {
if (((((transform.position.x == tile13.transform.position.x)) && ((transform.position.y == tile13.transform.position.y))))) {
} else {
UnityEngine.Vector3 position = transform.position;
position.x = tile13.transform.position.x;
transform.position = position;
position = transform.position;
position.y = tile13.transform.position.y;
transform.position = position;
UnityEngine.Vector3 positionverte = tile13.transform.position;
positionverte.x = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(xtemp);
tile13.transform.position = positionverte;
positionverte = tile13.transform.position;
positionverte.y = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(ytemp);
tile13.transform.position = positionverte;
tile13.renderer.material.color = UnityEngine.Color.red;
}
} else {
tile13.renderer.material.color = UnityEngine.Color.red;
renderer.material.color = UnityEngine.Color.green;
}
}
// A tile that is red at this point is skipped whatever its distance, so its block changes nothing
// for it on this click.
if ((tile14.renderer.material.color == UnityEngine.Color.green)) {
if (((UnityEngine.Vector3.Distance(transform.position, tile14.transform.position) == 1))) {
if (((((transform.position.x == tile14.transform.position.x)) && ((transform.position.y == tile14.transform.position.y))))) {
} else {
UnityEngine.Vector3 position = transform.position;
position.x = tile14.transform.position.x;
transform.position = position;
position = transform.position;
position.y = tile14.transform.position.y;
transform.position = position;
UnityEngine.Vector3 positionverte = tile14.transform.position;
positionverte.x = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(xtemp);
tile14.transform.position = positionverte;
positionverte = tile14.transform.position;
positionverte.y = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(ytemp);
tile14.transform.position = positionverte;
tile14.renderer.material.color = UnityEngine.Color.red;
}
} else {
tile14.renderer.material.color = UnityEngine.Color.red;
renderer.material.color = UnityEngine.Color.green;
}
}
if ((tile15.renderer.material.color == UnityEngine.Color.green)) {
if (((UnityEngine.Vector3.Distance(transform.position, tile15.transform.position) == 1))) {
if (((((transform.position.x == tile15.transform.position.x)) && ((transform.position.y == tile15.transform.position.y))))) {
} else {
UnityEngine.Vector3 position = transform.position;
position.x = tile15.transform.position.x;
transform.position = position;
position = transform.position;
position.y = tile15.transform.position.y;
transform.position = position;
UnityEngine.Vector3 positionverte = tile15.transform.position;
positionverte.x = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(xtemp);
tile15.transform.position = positionverte;
positionverte = tile15.transform.position;
positionverte.y = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(ytemp);
tile15.transform.position = positionverte;
tile15.renderer.material.color = UnityEngine.Color.red;
}
} else {
tile15.renderer.material.color = UnityEngine.Color.red;
renderer.material.color = UnityEngine.Color.green;
}
}
if ((tile16.renderer.material.color == UnityEngine.Color.green)) {
if (((UnityEngine.Vector3.Distance(transform.position, tile16.transform.position) == 1))) {
if (((((transform.position.x == tile16.transform.position.x)) && ((transform.position.y == tile16.transform.position.y))))) {
} else {
UnityEngine.Vector3 position = transform.position;
position.x = tile16.transform.position.x;
transform.position = position;
position = transform.position;
position.y = tile16.transform.position.y;
transform.position = position;
UnityEngine.Vector3 positionverte = tile16.transform.position;
positionverte.x = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(xtemp);
tile16.transform.position = positionverte;
positionverte = tile16.transform.position;
positionverte.y = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(ytemp);
tile16.transform.position = positionverte;
tile16.renderer.material.color = UnityEngine.Color.red;
}
} else {
tile16.renderer.material.color = UnityEngine.Color.red;
renderer.material.color = UnityEngine.Color.green;
}
}
if ((tile17.renderer.material.color == UnityEngine.Color.green)) {
if (((UnityEngine.Vector3.Distance(transform.position, tile17.transform.position) == 1))) {
if (((((transform.position.x == tile17.transform.position.x)) && ((transform.position.y == tile17.transform.position.y))))) {
} else {
UnityEngine.Vector3 position = transform.position;
position.x = tile17.transform.position.x;
transform.position = position;
position = transform.position;
position.y = tile17.transform.position.y;
transform.position = position;
UnityEngine.Vector3 positionverte = tile17.transform.position;
positionverte.x = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(xtemp);
tile17.transform.position = positionverte;
positionverte = tile17.transform.position;
positionverte.y = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(ytemp);
tile17.transform.position = positionverte;
tile17.renderer.material.color = UnityEngine.Color.red;
}
} else {
tile17.renderer.material.color = UnityEngine.Color.red;
renderer.material.color = UnityEngine.Color.green;
}
}
// This object may already be green from an earlier block. That does not affect this block, which
// checks only tile18's color and the distance.
if ((tile18.renderer.material.color == UnityEngine.Color.green)) {
if (((UnityEngine.Vector3.Distance(transform.position, tile18.transform.position) == 1))) {
if (((((transform.position.x == tile18.transform.position.x)) && ((transform.position.y == tile18.transform.position.y))))) {
} else {
UnityEngine.Vector3 position = transform.position;
position.x = tile18.transform.position.x;
transform.position = position;
position = transform.position;
position.y = tile18.transform.position.y;
transform.position = position;
UnityEngine.Vector3 positionverte = tile18.transform.position;
positionverte.x = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(xtemp);
tile18.transform.position = positionverte;
positionverte = tile18.transform.position;
positionverte.y = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(ytemp);
tile18.transform.position = positionverte;
tile18.renderer.material.color = UnityEngine.Color.red;
}
} else {
tile18.renderer.material.color = UnityEngine.Color.red;
renderer.material.color = UnityEngine.Color.green;
}
}
if ((tile19.renderer.material.color == UnityEngine.Color.green)) {
if (((UnityEngine.Vector3.Distance(transform.position, tile19.transform.position) == 1))) {
if (((((transform.position.x == tile19.transform.position.x)) && ((transform.position.y == tile19.transform.position.y))))) {
} else {
UnityEngine.Vector3 position = transform.position;
position.x = tile19.transform.position.x;
transform.position = position;
position = transform.position;
position.y = tile19.transform.position.y;
transform.position = position;
UnityEngine.Vector3 positionverte = tile19.transform.position;
positionverte.x = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(xtemp);
tile19.transform.position = positionverte;
positionverte = tile19.transform.position;
positionverte.y = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(ytemp);
tile19.transform.position = positionverte;
tile19.renderer.material.color = UnityEngine.Color.red;
}
} else {
tile19.renderer.material.color = UnityEngine.Color.red;
renderer.material.color = UnityEngine.Color.green;
}
}
// Last block. The position and color this object has after it are what the click leaves, and the
// next click starts by capturing xtemp and ytemp again.
if ((tile20.renderer.material.color == UnityEngine.Color.green)) {
if (((UnityEngine.Vector3.Distance(transform.position, tile20.transform.position) == 1))) {
if (((((transform.position.x == tile20.transform.position.x)) && ((transform.position.y == tile20.transform.position.y))))) {
} else {
UnityEngine.Vector3 position = transform.position;
position.x = tile20.transform.position.x;
transform.position = position;
position = transform.position;
position.y = tile20.transform.position.y;
transform.position = position;
UnityEngine.Vector3 positionverte = tile20.transform.position;
positionverte.x = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(xtemp);
tile20.transform.position = positionverte;
positionverte = tile20.transform.position;
positionverte.y = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(ytemp);
tile20.transform.position = positionverte;
tile20.renderer.material.color = UnityEngine.Color.red;
}
} else {
tile20.renderer.material.color = UnityEngine.Color.red;
renderer.material.color = UnityEngine.Color.green;
}
}
	}

	/// <summary>
	/// Empty body: calling it has no effect, and OnMouseDown does not call it.
	/// </summary>
	public virtual void Main() {
	}

}
