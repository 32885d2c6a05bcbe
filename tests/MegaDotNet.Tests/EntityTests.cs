/*
 * Checks that entities move between managed objects and the host drawing without loss: a line
 * through its whole life, every entity kind through create, read-back and save-and-reload, ecs
 * handling in ExChangeEntity, picks, a 3D line turned into a line entity, and how
 * MakeManagedEntity chooses a class from a type code. The generic round trip rests on three
 * reflection helpers. Fill writes a distinct value into each property Props selects, and Same
 * walks the same properties to compare two objects. The running counter n gives each filled value
 * its own number, so two fields swapped on the way through would not compare equal.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

namespace MegaDotNet.Tests
{
    [Collection("host")]
    public class EntityTests
    {
        readonly CMegaInterface mega = new CMegaInterface();

        [Fact]
        public void LineIsCreatedReadBackChangedAndDeleted()
        {
            var line = new CMegaLine(1, 2, 4, 6);
            // CreateEntity also writes the new id into line.id.
            uint id = mega.CreateEntity(line, 0);
            Assert.NotEqual(0u, id);
            Assert.Equal(id, line.id);
            var back = (CMegaLine)mega.GetEntity(id);
            Assert.Equal((4.0, 6.0), (back.pntEnd.x, back.pntEnd.y));
            // From (1,2) to (4,6) the length is sqrt(3² + 4²) = 5.
            Assert.Equal(5.0, mega.EntityLen(back), 12);

            back.pntEnd = new CPoint2D(1, 12);
            back.attr.pen = 7;
            // With a null ecs, ExChangeEntity changes the entity in place and returns the same id;
            // the pen change is written separately by ExChangeAttribs.
            Assert.Equal(id, mega.ExChangeEntity(back, null));
            Assert.True(back.ExChangeAttribs());
            back = (CMegaLine)mega.GetEntity(id);
            Assert.Equal((12.0, (byte)7), (back.pntEnd.y, back.attr.pen));
            // The new end (1,12) is 10 above the start (1,2).
            Assert.Equal(10.0, back.GetLength(), 12);

            Assert.True(mega.DeleteEntity(id));
            Assert.Null(mega.GetEntity(id));
            // The id is gone after the delete, so deleting again through the object fails.
            Assert.False(back.Delete());

            // created again, the line gets a new id, and CreateEntity gives that id
            uint again = mega.CreateEntity(line, 0);
            // line still holds its first id, which CreateEntity overwrites with the new one.
            Assert.Equal((line.id, false), (again, again == id));
            Assert.True(mega.DeleteEntity(again));
        }

        /// <summary>
        /// Each kind is paired with the type code its read-back must report; codes left out here
        /// are checked as unknown in the last test.
        /// </summary>
        [Theory]
        [InlineData(typeof(CMegaTextLine), 1)] [InlineData(typeof(CMegaPoint), 2)] [InlineData(typeof(CMegaLine), 3)]
        [InlineData(typeof(CMegaCircle), 4)] [InlineData(typeof(CMegaCircleArc), 5)] [InlineData(typeof(CMegaDimension_H), 6)]
        [InlineData(typeof(CMegaDimension_V), 7)] [InlineData(typeof(CMegaDimension_P), 8)] [InlineData(typeof(CMegaDimension_A), 9)]
        [InlineData(typeof(CMegaDimension_D), 10)] [InlineData(typeof(CMegaDimension_R), 11)] [InlineData(typeof(CMegaDimension_T), 12)]
        [InlineData(typeof(CMegaSpline), 13)] [InlineData(typeof(CMegaTextBlock), 15)] [InlineData(typeof(CMegaMacro), 16)]
        [InlineData(typeof(CMegaCrossHatch), 18)] [InlineData(typeof(CMegaEllipse), 19)] [InlineData(typeof(CMegaEllipseArc), 20)]
        [InlineData(typeof(CMegaPolyLine), 22)] [InlineData(typeof(CMegaBitmap), 23)] [InlineData(typeof(CMegaMidLine), 24)]
        [InlineData(typeof(CMegaDview), 26)] [InlineData(typeof(CMegaObj3D), 27)] [InlineData(typeof(CMegaEmbeddedFile), 32)]
        [InlineData(typeof(CMegaEndMac), 33)] [InlineData(typeof(CMegaRtfText), 38)] [InlineData(typeof(CMegaShowObj), 39)]
        public void EveryKindSurvivesCreateReadBackAndSaveReload(Type kind, int code)
        {
            // The true argument lets Activator use a non-public parameterless constructor.
            var ent = (CMegaEntity)Activator.CreateInstance(kind, true);
            int n = 1;
            Fill(ent, ref n);
            // A body's handle and flags get fixed values so that they can be checked on each pass.
            if (ent is CMegaObj3D body)
                (body.bHdl, body.flags) = (77, 5);
            Assert.True(ent.CreateEntity());
            string file = Path.GetTempFileName();
            // Pass 0 compares the entity as created. Pass 1 compares it after the drawing was
            // saved to the temp file and loaded back with SetCurrentFile, so every field must also
            // survive the file.
            for (int pass = 0; pass < 2; pass++)
            {
                CMegaEntity back = CMegaEntity.GetEntity(ent.id);
                Assert.Equal((kind, code), (back.GetType(), (int)back.type));
                Same(ent, back);
                if (back is CMegaObj3D b)
                    Assert.Equal((77L, 5u), (b.bHdl, b.flags));
                Assert.Equal(1, mega.SaveCurrentFile(file, 0));
                Assert.True(mega.SetCurrentFile(file));
            }
            File.Delete(file);
        }

        [Fact]
        public void ExChangeEntityWithEcsPlacesItAndWithoutKeepsTheDrawingsEcs()
        {
            // The circle is created at translation (1,2). ExChangeEntity with no ecs keeps that
            // placement and ignores the later (9,9), while the radius change to 3 is kept.
            var circle = new CMegaCircle(0, 0, 1);
            circle.ecs.SetTranslation(1, 2, 0);
            Assert.True(circle.CreateEntity());
            circle.rd = 3;
            circle.ecs.SetTranslation(9, 9, 0);
            Assert.True(circle.ExChangeEntity());
            var back = (CMegaCircle)CMegaEntity.GetEntity(circle.id);
            Assert.Equal((3.0, 1.0, 2.0), (back.rd, back.ecs.mat[3, 0], back.ecs.mat[3, 1]));

            var ecs = new CMat44();
            ecs.SetTranslation(5, 0, 0);
            // When an ecs is given, the placement (5,0) is written both to the drawing and to the
            // object passed in.
            Assert.True(back.ExChangeEntity(ecs));
            Assert.Equal(5.0, CMegaEntity.GetEntity(circle.id).ecs.mat[3, 0]);
            Assert.Equal(5.0, back.ecs.mat[3, 0]);

            Assert.True(back.Delete());
            // Once the entity is deleted, both exchange calls fail.
            Assert.False(back.ExChangeEntity(ecs));
            Assert.False(back.ExChangeAttribs());
        }

        [Fact]
        public void PicksReturnTheEntityAndPointUnlessTheFilterOrKindRejectsIt()
        {
            var line = new CMegaLine(0, 0, 4, 0);
            line.ecs.SetTranslation(0, 0, 7);
            var mac = new CMegaMacro("M");
            Assert.True(line.CreateEntity() && mac.CreateEntity());
            string input = Path.GetTempFileName();
            // Each line gives an entity id, optionally followed by an x and y. The assertions
            // below consume the lines in order, one per pick.
            File.WriteAllLines(input, new[] { line.id + " 3 1", line.id + "", mac.id + " 1 2", line.id + "" });
            Environment.SetEnvironmentVariable("CADHOST_INPUT", input);
            try
            {
                var p2 = new CPoint2D();
                var p3 = new CPoint3D();
                var picked = mega.ClickEntity(MegaTypeFlags.MTF_LINE, p2, p3, SnapMode.SNP_Nix, false);
                Assert.Equal(line.id, picked.id);
                // The 3D point takes z = 7 from the line's ecs translation.
                Assert.Equal((3.0, 1.0, 3.0, 1.0, 7.0), (p2.x, p2.y, p3.x, p3.y, p3.z));
                // The second line names the line again, which the circle-or-macro filter rejects.
                Assert.Null(mega.ClickEntity(MegaTypeFlags.MTF_CIRCLE | MegaTypeFlags.MTF_MACRO, false));
                Assert.Equal("M", mega.ClickMacro(p2).name);
                Assert.Equal((1.0, 2.0), (p2.x, p2.y));
                // The fourth line names the line, which is not a macro, so ClickMacro gives null;
                // after that no input is left, and even MTF_ALL gives null.
                Assert.Null(mega.ClickMacro());
                Assert.Null(mega.ClickEntity(MegaTypeFlags.MTF_ALL, false));
            }
            finally
            {
                Environment.SetEnvironmentVariable("CADHOST_INPUT", null);
                File.Delete(input);
                line.Delete();
                mac.Delete();
            }
        }

        [Fact]
        public void Lin3DBecomesALineWhoseEcsGivesBackTheEnds()
        {
            var lin = new CLin3D { pntStart = new CPoint3D(1, 2, 3), pntEnd = new CPoint3D(1, 5, 7) };
            // The ends differ by (0,3,4), so the length is 5, and mapping back through the line's
            // ecs must give both 3D ends to 1e-12.
            CMegaLine line = lin.CreateAsEntity();
            Assert.Equal(5.0, line.GetLength(), 12);
            CLin3D again = line.ToLine3D();
            Assert.Equal(0.0, again.pntStart.DistanceToPoint(lin.pntStart), 12);
            Assert.Equal(0.0, again.pntEnd.DistanceToPoint(lin.pntEnd), 12);
            Assert.True(line.Delete());
        }

        [Fact]
        public unsafe void TypeCodeSelectsTheClassTheInvisibleBitMarksItAndUnknownCodesGiveNull()
        {
            var data = new _line { x2 = 1 };
            var ent = new _entity { type = 0x8000 | 3, data = &data };
            // Type 3 with the 0x8000 bit still makes a CMegaLine, marked invisible; the same code
            // without the bit gives a visible line.
            Assert.True(Assert.IsType<CMegaLine>(Module1.MakeManagedEntity(&ent)).IsInvisible);
            ent.type = 3;
            Assert.False(Module1.MakeManagedEntity(&ent).IsInvisible);
            // None of these codes is in the round-trip list, and each gives null.
            foreach (ushort code in new ushort[] { 0, 14, 17, 21, 25, 28, 34, 40 })
            {
                ent.type = code;
                Assert.Null(Module1.MakeManagedEntity(&ent));
            }
        }

        // Gives every settable field of an entity (and of the objects it holds) a value of its own.
        static object Fill(object o, ref int n)
        {
            // Properties are visited in the order Props returns them, and every numeric or text
            // value takes the next n.
            foreach (PropertyInfo p in Props(o))
            {
                object v = p.GetValue(o);
                Type t = p.PropertyType;
                // id and type are never written. Enums take their last defined value. Other
                // primitives get n % 100 + 1, which keeps them in 1..100 so they fit in a byte.
                // The three-argument Color.FromArgb gives an opaque colour. Writable arrays of
                // known element types are replaced. Any other array is filled in place with n,
                // n+1, and so on. Any other type is filled as a nested object, created first if it
                // is null.
                if (p.Name == "id" || p.Name == "type") continue;
                else if (t == typeof(double)) v = n++ + 0.5;
                else if (t == typeof(bool)) v = true;
                else if (t.IsEnum) v = Enum.GetValues(t).Cast<object>().Last();
                else if (t.IsPrimitive) v = Convert.ChangeType(n++ % 100 + 1, t);
                else if (t == typeof(string)) v = "s" + n++;
                else if (t == typeof(Color)) v = Color.FromArgb(n++, 2, 3);
                else if (t == typeof(string[])) v = new[] { "a" + n++, "", "b" };
                else if (t == typeof(byte[])) v = new byte[] { 1, 2, (byte)n++ };
                else if (t == typeof(CPoint2D[])) v = new[] { new CPoint2D(n++, 1), new CPoint2D(2, 3) };
                else if (t == typeof(CPolyPt[])) v = new[] { new CPolyPt(0, n++, 1), new CPolyPt(0.5, 2, 3) };
                else if (t == typeof(CGroupLayerBits)) { var b = new CGroupLayerBits(true); b[(ushort)n++] = false; v = b; }
                else if (v is Array a) { for (int i = 0; i < a.Length; i++) a.SetValue(Convert.ChangeType(n++, t.GetElementType()), Index(a, i)); }
                else v = Fill(v ?? Activator.CreateInstance(t), ref n);
                // Read-only properties are not set; their arrays and non-null nested objects were
                // changed in place above.
                if (p.CanWrite) p.SetValue(o, v);
            }
            return o;
        }

        static void Same(object x, object y)
        {
            // type is skipped in the recursion because the theory checks the read-back type
            // against the code. Colours compare by ARGB value and layer bits by their m_aBits
            // array.
            if (x is Color c) Assert.Equal(c.ToArgb(), ((Color)y).ToArgb());
            else if (x is CGroupLayerBits g) Assert.Equal(g.m_aBits, ((CGroupLayerBits)y).m_aBits);
            else if (x is Array a) { Assert.Equal(a.Length, ((Array)y).Length); for (int i = 0; i < a.Length; i++) Same(a.GetValue(Index(a, i)), ((Array)y).GetValue(Index(a, i))); }
            else if (x == null || x is string || x.GetType().IsPrimitive || x.GetType().IsEnum) Assert.Equal(x, y);
            else foreach (PropertyInfo p in Props(x)) if (p.Name != "type") Same(p.GetValue(x), p.GetValue(y));
        }

        // Settable properties, and the read-only arrays and points an entity fills in place.
        static PropertyInfo[] Props(object o) => o.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            .Where(p => p.GetIndexParameters().Length == 0 && p.CanRead && (p.CanWrite || p.PropertyType.IsArray || p.PropertyType == typeof(CPoint2D))).ToArray();

        /// <summary>
        /// For a rank-2 array of width w, flat position i maps to [i / w, i % w]; for example,
        /// width 3 and i = 7 give [2, 1].
        /// </summary>
        static int[] Index(Array a, int i) => a.Rank == 1 ? new[] { i } : new[] { i / a.GetLength(1), i % a.GetLength(1) };
    }
}
