/*
 * Exercises solid bodies in the host's drawing. Each test builds boxes with Box, then checks
 * volume, centre of gravity, names, cuts, unions, handle ownership and traversal against numbers
 * worked out from the box sizes. The "host" collection makes xunit run these tests one after
 * another, which matters because all of them change the one drawing the host holds. Bodies made by
 * Box are in the drawing and reached by entity id, while a cut result is reached through its
 * handle until it is exchanged into the drawing, freed or disposed.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace MegaDotNet.Tests
{
    [Collection("host")]
    public class BodyTests
    {
        /// <summary>
        /// xunit makes a new class instance for each test, so each test gets its own CMegaInterface
        /// while sharing the host's drawing.
        /// </summary>
        readonly CMegaInterface mega = new CMegaInterface();

        // A box put into the drawing by the host's CreateCuboid at (x, 0, 0), read back as an entity.
        static unsafe CMegaObj3D Box(double dx, double dy, double dz, double x = 0)
        {
            // The placement moves the box origin to (x, 0, 0); it is copied into an unmanaged
            // _mat44 on the stack so that its address can be passed to CreateCuboid.
            _mat44 m;
            new CMat44(new CPoint3D(x, 0, 0)).TransferToUnmanaged(&m);
            _Obj3D o;
            // CreateCuboid's result is cast to an entity id and looked up again, so the returned
            // object is read back from the drawing.
            return (CMegaObj3D)CMegaEntity.GetEntity((uint)Module1.CreateCuboid(dx, dy, dz, &m, &o));
        }

        [Fact]
        public void BoxFromDrawingMeasuresNamesAndCutsInTwo()
        {
            CMegaObj3D box = Box(10, 20, 30), other = Box(1, 1, 1);
            // A 10×20×30 box with a corner at the origin has volume 10·20·30 = 6000 and its centre
            // at half of each size, (5, 10, 15).
            Assert.Equal(6000.0, mega.GetBodyVol(box), 9);
            Assert.Equal(new CPoint3D(5, 10, 15), mega.GetBodyGrav(box));
            Assert.True(mega.WriteBodyName(box, "Block A"));
            Assert.True(mega.WriteBodyNameEx(box, "Assembly", BodyNameFlags.TopMost));
            Assert.Equal("Block A", mega.ReadBodyName(box));
            // The TopMost name is kept apart from the plain name, so writing "Assembly" leaves
            // "Block A" in place.
            Assert.Equal("Assembly", mega.ReadBodyNameEx(box, BodyNameFlags.TopMost));
            CAdf adf = mega.BodyToAdf(box);
            // The ADF form of a box has 8 points and 30 polygon-list entries, and its last point
            // is the corner opposite the origin.
            Assert.Equal((8, 30, new CPoint3D(10, 20, 30)), (adf.pnt_lst.Length, adf.pol_lst.Length, adf.pnt_lst[7]));

            // A cut at z = 12 gives the lower part 10·20·12 = 2400 first, then the upper part
            // 10·20·18 = 3600.
            CMegaObj3D[] halves = box.CutBodyPlane(new CMat44(new CPoint3D(0, 0, 12)));
            Assert.Equal(new[] { 2400.0, 3600.0 }, halves.Select(h => h.GetBodyVol()));
            // The upper half spans z 12 to 30, so its centre z is (12 + 30) / 2 = 21.
            Assert.Equal(new CPoint3D(5, 10, 21), halves[1].GetBodyGrav());
            // A plane at z = 40 lies above the 30-high box, so nothing is cut and the result is
            // null.
            Assert.Null(mega.CutBodyPlane(box, true, new CMat44(new CPoint3D(0, 0, 40))));

            Assert.True(mega.BlockAttach(box.id, other.id));
            Assert.Equal(box.id, mega.BlockPartner(other.id));
            // Once box is detached, other reports no partner (0).
            mega.BlockDetach(box.id);
            Assert.Equal(0u, mega.BlockPartner(other.id));
        }

        [Fact]
        public void MultiUniteOfNoneOneTwoAndThreeBodies()
        {
            // An empty list gives null, and a single body comes back as the very same object.
            Assert.Null(mega.MultiUnite(new CMegaObj3D[0], true, true, null));
            CMegaObj3D one = Box(10, 10, 10);
            Assert.Same(one, mega.MultiUnite(new[] { one }, true, true, null));

            // two apart boxes: one body of two lumps, split back into the two
            CMegaObj3D a = Box(10, 10, 10), b = Box(10, 10, 10, 20);
            // Boxes at x 0..10 and 20..30 do not touch, so the union is one body of two lumps,
            // 1000 each.
            CMegaObj3D two = mega.MultiUnite(new List<CMegaObj3D> { a, b }, false, false, null);
            Assert.Equal((2000.0, 2), (two.GetBodyVol(), mega.CountLumps(two)));
            CMegaObj3D[] lumps = mega.SplitBodies(two);
            // Lumps come back in x order, with centres at 5 and 20 + 5 = 25.
            Assert.Equal(new[] { new CPoint3D(5, 5, 5), new CPoint3D(25, 5, 5) }, lumps.Select(l => l.GetBodyGrav()));
            Assert.Equal(1000.0, lumps[1].GetBodyVol(), 9);
            // With both flags false, the input a is left in place with its volume.
            Assert.Equal(1000.0, a.GetBodyVol(), 9);

            // three overlapping boxes, placed in ecs; del_t and del_b delete the entities
            CMegaObj3D c = Box(10, 10, 10, 5), d = Box(10, 10, 10, 10), e = Box(10, 10, 10);
            CMat44 ecs = new CMat44(new CPoint3D(1, 2, 3));
            CMegaObj3D three = mega.MultiUnite(new[] { e, c, d }, true, true, ecs);
            // Boxes at x 0..10, 5..15 and 10..20 merge into one 20×10×10 block: volume 2000,
            // centre x 10.
            Assert.Equal(2000.0, three.GetBodyVol(), 9);
            Assert.Equal(new CPoint3D(10, 5, 5), three.GetBodyGrav());
            Assert.Equal(ecs, mega.GetBodyTransform(three));
            // The || stops at the first true, so the assert holds only if all three deletes fail,
            // meaning all three inputs are already gone.
            Assert.False(mega.DeleteEntity(c.id) || mega.DeleteEntity(d.id) || mega.DeleteEntity(e.id));
            // The deleted input d has also lost its handle and its free flag.
            Assert.Equal((0L, false), (d.bHdl, d.m_bRequiresFreeObj3D));

            // a failed unite gives null and deletes nothing
            Assert.Null(mega.MultiUnite(new[] { a, new CMegaObj3D() }, true, true, null));
            Assert.True(mega.DeleteEntity(a.id));
        }

        [Fact]
        public void ExChangeEntityLeavesTheNewBodyInTheDrawing()
        {
            CMegaObj3D body = Box(10, 10, 10);
            uint old = body.id;
            // Either half of the 10-cube cut at z = 5 has volume 500. The exchange gives body a
            // new id, and the old id no longer resolves.
            Assert.True(body.ExChangeEntity(body.CutBodyPlane(true, new CMat44(new CPoint3D(0, 0, 5)))));
            Assert.Null(CMegaEntity.GetEntity(old));
            Assert.Equal(500.0, ((CMegaObj3D)CMegaEntity.GetEntity(body.id)).GetBodyVol(), 9);
            Assert.True(body.Delete());
        }

        [Fact]
        public void FreeObj3DFreesAnOwnedBodyOnce()
        {
            CMegaObj3D half = Box(10, 10, 10).CutBodyPlane(true, new CMat44(new CPoint3D(0, 0, 5)));
            CMegaObj3D view = new CMegaObj3D { bHdl = half.bHdl };
            // view only copies half's handle; neither its FreeObj3D nor disposing a copy built
            // from half frees the body, which still measures 500.
            view.FreeObj3D();
            new CMegaObj3D(half).Dispose();
            Assert.Equal(500.0, half.GetBodyVol(), 9);
            // Freeing through half frees the body: view now reads 0 and half's flag is cleared.
            mega.FreeObj3D(half);
            Assert.Equal((0.0, false), (view.GetBodyVol(), half.m_bRequiresFreeObj3D));

            CMegaObj3D other = Box(10, 10, 10).CutBodyPlane(false, new CMat44(new CPoint3D(0, 0, 5)));
            view.bHdl = other.bHdl;
            // Disposing other frees its body as well, so view, which points at the same handle,
            // reads 0.
            other.Dispose();
            Assert.Equal(0.0, view.GetBodyVol());
        }

        [Fact]
        public void TraverseBodyVisitsFacesAndEdgesUntilAsked()
        {
            CMegaObj3D box = Box(10, 20, 30, 100);
            var seen = new List<CTrvObjSub>();
            // With TRV_Edge, edges are visited along with faces: a box has 6 faces (CPlane) and 12
            // edges (CLin3D).
            mega.TraverseBody(box, TraverseBodyFlags.TRV_Edge | TraverseBodyFlags.TRV_Trans, (s, p) => { seen.Add(s); return CB_Return.ContinueLoop; }, null);
            Assert.Equal((6, 12), (seen.Count(s => s.gdata is CPlane), seen.Count(s => s.gdata is CLin3D)));
            CPlane bottom = (CPlane)seen[0].gdata;
            // The box spans x 100..110 and y 0..20, so the first face seen, the bottom, has normal
            // -z and base point at its centre (105, 10, 0).
            Assert.Equal((new CVector3D(0, 0, -1), new CPoint3D(105, 10, 0)), (bottom.normal, bottom.bpt));

            int calls = 0, saves = mega.GetSavecount();
            // p is the 3 passed as the last argument; the third call returns BreakLoop, and the
            // two calls before it return CallSaveCount, raising the save count by 2.
            box.TraverseBody(TraverseBodyFlags.TRV_Edge, (s, p) => ++calls == (int)p ? CB_Return.BreakLoop : CB_Return.CallSaveCount, 3);
            Assert.Equal((3, saves + 2), (calls, mega.GetSavecount()));
        }
    }
}
