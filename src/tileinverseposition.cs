[System.Serializable]
public class tileinverseposition : UnityEngine.MonoBehaviour {
	public object xtemp;
	public object ytemp;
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
	public virtual void OnMouseDown() {
// xtemp and ytemp hold this tile's position as it was before any swap below, since each swap
// overwrites transform.position before the other tile is moved into the old spot. They are
// captured once per click, so if two blocks both swap in one click, the second tile is sent to the
// original position rather than to where this tile sits after the first swap.
xtemp = transform.position.x;
ytemp = transform.position.y;
// Every one of the twenty referenced tiles must be red for this to fire; one green tile anywhere
// blocks it. If this tile is itself one of tile1 to tile20 and is red, it turns green here, and
// the tile blocks below then see it as green.
if (((tile1.renderer.material.color == UnityEngine.Color.red) && (tile2.renderer.material.color == UnityEngine.Color.red) && (tile3.renderer.material.color == UnityEngine.Color.red) && (tile4.renderer.material.color == UnityEngine.Color.red) && (tile5.renderer.material.color == UnityEngine.Color.red) && (tile6.renderer.material.color == UnityEngine.Color.red) && (tile7.renderer.material.color == UnityEngine.Color.red) && (tile8.renderer.material.color == UnityEngine.Color.red) && (tile9.renderer.material.color == UnityEngine.Color.red) && (tile10.renderer.material.color == UnityEngine.Color.red) && (tile11.renderer.material.color == UnityEngine.Color.red) && (tile12.renderer.material.color == UnityEngine.Color.red) && (tile13.renderer.material.color == UnityEngine.Color.red) && (tile14.renderer.material.color == UnityEngine.Color.red) && (tile15.renderer.material.color == UnityEngine.Color.red) && (tile16.renderer.material.color == UnityEngine.Color.red) && (tile17.renderer.material.color == UnityEngine.Color.red) && (tile18.renderer.material.color == UnityEngine.Color.red) && (tile19.renderer.material.color == UnityEngine.Color.red) && (tile20.renderer.material.color == UnityEngine.Color.red))) {
// Colours are compared with UnityEngine.Color's == operator, so a tile counts as red or green only
// when its material colour is close enough to these exact values; any other colour counts as
// neither and is never acted on.
renderer.material.color = UnityEngine.Color.green;
}
// Each of the twenty blocks below runs in turn on every click, not as an else chain. A colour
// change made by one block, such as turning this tile green, is seen by the checks of later blocks
// in the same click.
if ((tile1.renderer.material.color == UnityEngine.Color.green)) {
// Vector3.Distance works on all three axes, so a tile counts as adjacent only when its z also
// matches. The exact float comparison with 1 holds for positions exactly one unit apart along one
// axis, for example (2,3) and (3,3); a diagonal neighbour at (3,4) gives about 1.414 and goes to
// the else branch.
if (((UnityEngine.Vector3.Distance(transform.position, tile1.transform.position) == 1))) {
// This inner check is true only when the two tiles share x and y, which, with a distance of
// exactly 1, leaves them differing only in z. Then nothing moves and the green tile stays green.
if (((((transform.position.x == tile1.transform.position.x)) && ((transform.position.y == tile1.transform.position.y))))) {
} else {
// Only x and y are copied from the green tile; this tile keeps its own z. Writing through a local
// Vector3 is needed because transform.position returns a copy, so its fields cannot be set in
// place.
UnityEngine.Vector3 tempVar = transform.position;
tempVar.x = tile1.transform.position.x;
transform.position = tempVar;
UnityEngine.Vector3 tempVar2 = transform.position;
tempVar2.y = tile1.transform.position.y;
transform.position = tempVar2;
// The green tile is moved to the saved position from xtemp and ytemp, completing the swap. Its own
// z is left unchanged.
UnityEngine.Vector3 tempVar3 = tile1.transform.position;
// UnboxSingle turns the boxed object back into a float. xtemp and ytemp are declared as object, so
// they box the float read from transform.position.
tempVar3.x = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(xtemp);
tile1.transform.position = tempVar3;
UnityEngine.Vector3 tempVar4 = tile1.transform.position;
tempVar4.y = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(ytemp);
tile1.transform.position = tempVar4;
// After a swap the green tile goes back to red and this tile keeps its current colour. That leaves
// no green tile when this tile was red, so the next click on any red tile can select afresh.
tile1.renderer.material.color = UnityEngine.Color.red;
}
} else {
// When the green tile is not exactly one unit away, the selection moves: the old green tile turns
// red and this tile turns green. This also runs when this tile is the green tile itself, as the
// distance to itself is 0; it is set red and then straight back to green.
tile1.renderer.material.color = UnityEngine.Color.red;
// Once this tile is green, every later block in this click tests its tile against this tile. When
// this tile is one of tile1 to tile20, its own block finds it green at distance 0 and sets it red
// and green again, with no visible change.
renderer.material.color = UnityEngine.Color.green;
}
}
// Same rule as the block for tile1, applied to tile2.
if ((tile2.renderer.material.color == UnityEngine.Color.green)) {
if (((UnityEngine.Vector3.Distance(transform.position, tile2.transform.position) == 1))) {
if (((((transform.position.x == tile2.transform.position.x)) && ((transform.position.y == tile2.transform.position.y))))) {
} else {
UnityEngine.Vector3 tempVar5 = transform.position;
tempVar5.x = tile2.transform.position.x;
transform.position = tempVar5;
UnityEngine.Vector3 tempVar6 = transform.position;
tempVar6.y = tile2.transform.position.y;
transform.position = tempVar6;
UnityEngine.Vector3 tempVar7 = tile2.transform.position;
tempVar7.x = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(xtemp);
tile2.transform.position = tempVar7;
UnityEngine.Vector3 tempVar8 = tile2.transform.position;
tempVar8.y = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(ytemp);
tile2.transform.position = tempVar8;
tile2.renderer.material.color = UnityEngine.Color.red;
}
} else {
tile2.renderer.material.color = UnityEngine.Color.red;
renderer.material.color = UnityEngine.Color.green;
}
}
// Same rule again, for tile3; the blocks down to tile20 repeat it with only the referenced tile
// changing, so any change to the rule has to be made in all twenty.
if ((tile3.renderer.material.color == UnityEngine.Color.green)) {
if (((UnityEngine.Vector3.Distance(transform.position, tile3.transform.position) == 1))) {
if (((((transform.position.x == tile3.transform.position.x)) && ((transform.position.y == tile3.transform.position.y))))) {
} else {
UnityEngine.Vector3 tempVar9 = transform.position;
tempVar9.x = tile3.transform.position.x;
transform.position = tempVar9;
UnityEngine.Vector3 tempVar10 = transform.position;
tempVar10.y = tile3.transform.position.y;
transform.position = tempVar10;
UnityEngine.Vector3 tempVar11 = tile3.transform.position;
tempVar11.x = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(xtemp);
tile3.transform.position = tempVar11;
UnityEngine.Vector3 tempVar12 = tile3.transform.position;
tempVar12.y = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(ytemp);
tile3.transform.position = tempVar12;
tile3.renderer.material.color = UnityEngine.Color.red;
}
} else {
tile3.renderer.material.color = UnityEngine.Color.red;
renderer.material.color = UnityEngine.Color.green;
}
}
if ((tile4.renderer.material.color == UnityEngine.Color.green)) {
if (((UnityEngine.Vector3.Distance(transform.position, tile4.transform.position) == 1))) {
if (((((transform.position.x == tile4.transform.position.x)) && ((transform.position.y == tile4.transform.position.y))))) {
} else {
UnityEngine.Vector3 tempVar13 = transform.position;
tempVar13.x = tile4.transform.position.x;
transform.position = tempVar13;
UnityEngine.Vector3 tempVar14 = transform.position;
tempVar14.y = tile4.transform.position.y;
transform.position = tempVar14;
UnityEngine.Vector3 tempVar15 = tile4.transform.position;
tempVar15.x = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(xtemp);
tile4.transform.position = tempVar15;
UnityEngine.Vector3 tempVar16 = tile4.transform.position;
tempVar16.y = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(ytemp);
tile4.transform.position = tempVar16;
tile4.renderer.material.color = UnityEngine.Color.red;
}
} else {
tile4.renderer.material.color = UnityEngine.Color.red;
renderer.material.color = UnityEngine.Color.green;
}
}
if ((tile5.renderer.material.color == UnityEngine.Color.green)) {
if (((UnityEngine.Vector3.Distance(transform.position, tile5.transform.position) == 1))) {
if (((((transform.position.x == tile5.transform.position.x)) && ((transform.position.y == tile5.transform.position.y))))) {
} else {
UnityEngine.Vector3 tempVar17 = transform.position;
tempVar17.x = tile5.transform.position.x;
transform.position = tempVar17;
UnityEngine.Vector3 tempVar18 = transform.position;
tempVar18.y = tile5.transform.position.y;
transform.position = tempVar18;
UnityEngine.Vector3 tempVar19 = tile5.transform.position;
tempVar19.x = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(xtemp);
tile5.transform.position = tempVar19;
UnityEngine.Vector3 tempVar20 = tile5.transform.position;
tempVar20.y = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(ytemp);
tile5.transform.position = tempVar20;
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
UnityEngine.Vector3 tempVar21 = transform.position;
tempVar21.x = tile6.transform.position.x;
transform.position = tempVar21;
UnityEngine.Vector3 tempVar22 = transform.position;
tempVar22.y = tile6.transform.position.y;
transform.position = tempVar22;
UnityEngine.Vector3 tempVar23 = tile6.transform.position;
tempVar23.x = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(xtemp);
tile6.transform.position = tempVar23;
UnityEngine.Vector3 tempVar24 = tile6.transform.position;
tempVar24.y = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(ytemp);
tile6.transform.position = tempVar24;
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
UnityEngine.Vector3 tempVar25 = transform.position;
tempVar25.x = tile7.transform.position.x;
transform.position = tempVar25;
UnityEngine.Vector3 tempVar26 = transform.position;
tempVar26.y = tile7.transform.position.y;
transform.position = tempVar26;
UnityEngine.Vector3 tempVar27 = tile7.transform.position;
tempVar27.x = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(xtemp);
tile7.transform.position = tempVar27;
UnityEngine.Vector3 tempVar28 = tile7.transform.position;
tempVar28.y = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(ytemp);
tile7.transform.position = tempVar28;
tile7.renderer.material.color = UnityEngine.Color.red;
}
} else {
tile7.renderer.material.color = UnityEngine.Color.red;
renderer.material.color = UnityEngine.Color.green;
}
}
if ((tile8.renderer.material.color == UnityEngine.Color.green)) {
if (((UnityEngine.Vector3.Distance(transform.position, tile8.transform.position) == 1))) {
if (((((transform.position.x == tile8.transform.position.x)) && ((transform.position.y == tile8.transform.position.y))))) {
} else {
UnityEngine.Vector3 tempVar29 = transform.position;
tempVar29.x = tile8.transform.position.x;
transform.position = tempVar29;
UnityEngine.Vector3 tempVar30 = transform.position;
tempVar30.y = tile8.transform.position.y;
transform.position = tempVar30;
UnityEngine.Vector3 tempVar31 = tile8.transform.position;
tempVar31.x = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(xtemp);
tile8.transform.position = tempVar31;
UnityEngine.Vector3 tempVar32 = tile8.transform.position;
tempVar32.y = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(ytemp);
tile8.transform.position = tempVar32;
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
UnityEngine.Vector3 tempVar33 = transform.position;
tempVar33.x = tile9.transform.position.x;
transform.position = tempVar33;
UnityEngine.Vector3 tempVar34 = transform.position;
tempVar34.y = tile9.transform.position.y;
transform.position = tempVar34;
UnityEngine.Vector3 tempVar35 = tile9.transform.position;
tempVar35.x = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(xtemp);
tile9.transform.position = tempVar35;
UnityEngine.Vector3 tempVar36 = tile9.transform.position;
tempVar36.y = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(ytemp);
tile9.transform.position = tempVar36;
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
UnityEngine.Vector3 tempVar37 = transform.position;
tempVar37.x = tile10.transform.position.x;
transform.position = tempVar37;
UnityEngine.Vector3 tempVar38 = transform.position;
tempVar38.y = tile10.transform.position.y;
transform.position = tempVar38;
UnityEngine.Vector3 tempVar39 = tile10.transform.position;
tempVar39.x = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(xtemp);
tile10.transform.position = tempVar39;
UnityEngine.Vector3 tempVar40 = tile10.transform.position;
tempVar40.y = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(ytemp);
tile10.transform.position = tempVar40;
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
UnityEngine.Vector3 tempVar41 = transform.position;
tempVar41.x = tile11.transform.position.x;
transform.position = tempVar41;
UnityEngine.Vector3 tempVar42 = transform.position;
tempVar42.y = tile11.transform.position.y;
transform.position = tempVar42;
UnityEngine.Vector3 tempVar43 = tile11.transform.position;
tempVar43.x = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(xtemp);
tile11.transform.position = tempVar43;
UnityEngine.Vector3 tempVar44 = tile11.transform.position;
tempVar44.y = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(ytemp);
tile11.transform.position = tempVar44;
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
UnityEngine.Vector3 tempVar45 = transform.position;
tempVar45.x = tile12.transform.position.x;
transform.position = tempVar45;
UnityEngine.Vector3 tempVar46 = transform.position;
tempVar46.y = tile12.transform.position.y;
transform.position = tempVar46;
UnityEngine.Vector3 tempVar47 = tile12.transform.position;
tempVar47.x = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(xtemp);
tile12.transform.position = tempVar47;
UnityEngine.Vector3 tempVar48 = tile12.transform.position;
tempVar48.y = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(ytemp);
tile12.transform.position = tempVar48;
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
UnityEngine.Vector3 tempVar49 = transform.position;
tempVar49.x = tile13.transform.position.x;
transform.position = tempVar49;
UnityEngine.Vector3 tempVar50 = transform.position;
tempVar50.y = tile13.transform.position.y;
transform.position = tempVar50;
UnityEngine.Vector3 tempVar51 = tile13.transform.position;
tempVar51.x = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(xtemp);
tile13.transform.position = tempVar51;
UnityEngine.Vector3 tempVar52 = tile13.transform.position;
tempVar52.y = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(ytemp);
tile13.transform.position = tempVar52;
tile13.renderer.material.color = UnityEngine.Color.red;
}
} else {
tile13.renderer.material.color = UnityEngine.Color.red;
renderer.material.color = UnityEngine.Color.green;
}
}
if ((tile14.renderer.material.color == UnityEngine.Color.green)) {
if (((UnityEngine.Vector3.Distance(transform.position, tile14.transform.position) == 1))) {
if (((((transform.position.x == tile14.transform.position.x)) && ((transform.position.y == tile14.transform.position.y))))) {
} else {
UnityEngine.Vector3 tempVar53 = transform.position;
tempVar53.x = tile14.transform.position.x;
transform.position = tempVar53;
UnityEngine.Vector3 tempVar54 = transform.position;
tempVar54.y = tile14.transform.position.y;
transform.position = tempVar54;
UnityEngine.Vector3 tempVar55 = tile14.transform.position;
tempVar55.x = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(xtemp);
tile14.transform.position = tempVar55;
UnityEngine.Vector3 tempVar56 = tile14.transform.position;
tempVar56.y = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(ytemp);
tile14.transform.position = tempVar56;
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
UnityEngine.Vector3 tempVar57 = transform.position;
tempVar57.x = tile15.transform.position.x;
transform.position = tempVar57;
UnityEngine.Vector3 tempVar58 = transform.position;
tempVar58.y = tile15.transform.position.y;
transform.position = tempVar58;
UnityEngine.Vector3 tempVar59 = tile15.transform.position;
tempVar59.x = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(xtemp);
tile15.transform.position = tempVar59;
UnityEngine.Vector3 tempVar60 = tile15.transform.position;
tempVar60.y = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(ytemp);
tile15.transform.position = tempVar60;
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
UnityEngine.Vector3 tempVar61 = transform.position;
tempVar61.x = tile16.transform.position.x;
transform.position = tempVar61;
UnityEngine.Vector3 tempVar62 = transform.position;
tempVar62.y = tile16.transform.position.y;
transform.position = tempVar62;
UnityEngine.Vector3 tempVar63 = tile16.transform.position;
tempVar63.x = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(xtemp);
tile16.transform.position = tempVar63;
UnityEngine.Vector3 tempVar64 = tile16.transform.position;
tempVar64.y = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(ytemp);
tile16.transform.position = tempVar64;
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
UnityEngine.Vector3 tempVar65 = transform.position;
tempVar65.x = tile17.transform.position.x;
transform.position = tempVar65;
UnityEngine.Vector3 tempVar66 = transform.position;
tempVar66.y = tile17.transform.position.y;
transform.position = tempVar66;
UnityEngine.Vector3 tempVar67 = tile17.transform.position;
tempVar67.x = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(xtemp);
tile17.transform.position = tempVar67;
UnityEngine.Vector3 tempVar68 = tile17.transform.position;
tempVar68.y = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(ytemp);
tile17.transform.position = tempVar68;
tile17.renderer.material.color = UnityEngine.Color.red;
}
} else {
tile17.renderer.material.color = UnityEngine.Color.red;
renderer.material.color = UnityEngine.Color.green;
}
}
if ((tile18.renderer.material.color == UnityEngine.Color.green)) {
if (((UnityEngine.Vector3.Distance(transform.position, tile18.transform.position) == 1))) {
if (((((transform.position.x == tile18.transform.position.x)) && ((transform.position.y == tile18.transform.position.y))))) {
} else {
UnityEngine.Vector3 tempVar69 = transform.position;
tempVar69.x = tile18.transform.position.x;
transform.position = tempVar69;
UnityEngine.Vector3 tempVar70 = transform.position;
tempVar70.y = tile18.transform.position.y;
transform.position = tempVar70;
UnityEngine.Vector3 tempVar71 = tile18.transform.position;
tempVar71.x = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(xtemp);
tile18.transform.position = tempVar71;
UnityEngine.Vector3 tempVar72 = tile18.transform.position;
tempVar72.y = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(ytemp);
tile18.transform.position = tempVar72;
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
UnityEngine.Vector3 tempVar73 = transform.position;
tempVar73.x = tile19.transform.position.x;
transform.position = tempVar73;
UnityEngine.Vector3 tempVar74 = transform.position;
tempVar74.y = tile19.transform.position.y;
transform.position = tempVar74;
UnityEngine.Vector3 tempVar75 = tile19.transform.position;
tempVar75.x = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(xtemp);
tile19.transform.position = tempVar75;
UnityEngine.Vector3 tempVar76 = tile19.transform.position;
tempVar76.y = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(ytemp);
tile19.transform.position = tempVar76;
tile19.renderer.material.color = UnityEngine.Color.red;
}
} else {
tile19.renderer.material.color = UnityEngine.Color.red;
renderer.material.color = UnityEngine.Color.green;
}
}
// Last block. Since this runs after the nineteen before it, any green tile set during this click
// by an earlier block is already in place when tile20 is tested.
if ((tile20.renderer.material.color == UnityEngine.Color.green)) {
if (((UnityEngine.Vector3.Distance(transform.position, tile20.transform.position) == 1))) {
if (((((transform.position.x == tile20.transform.position.x)) && ((transform.position.y == tile20.transform.position.y))))) {
} else {
UnityEngine.Vector3 tempVar77 = transform.position;
tempVar77.x = tile20.transform.position.x;
transform.position = tempVar77;
UnityEngine.Vector3 tempVar78 = transform.position;
tempVar78.y = tile20.transform.position.y;
transform.position = tempVar78;
UnityEngine.Vector3 tempVar79 = tile20.transform.position;
tempVar79.x = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(xtemp);
tile20.transform.position = tempVar79;
UnityEngine.Vector3 tempVar80 = tile20.transform.position;
tempVar80.y = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(ytemp);
tile20.transform.position = tempVar80;
tile20.renderer.material.color = UnityEngine.Color.red;
}
} else {
tile20.renderer.material.color = UnityEngine.Color.red;
renderer.material.color = UnityEngine.Color.green;
}
}
	}

	/// <summary>
	/// This method has an empty body.
	/// </summary>
	public virtual void Main() {
	}

}
