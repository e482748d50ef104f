/*
 * Checks wire rules of SpineDataSerializer: when an empty array is kept or dropped, that a
 * repeated field is read in either packed or unpacked form, and how loading into an existing
 * object adds to its lists and dictionaries. RoundTrip is called with Timeline or Attachment as T,
 * so the concrete kind must come from the stream.
 */
using System.Collections.Generic;
using Spine;
using Xunit;
using static SpineDataSerializerTests.Wire;

namespace SpineDataSerializerTests
{
    public class RuleTests
    {
        [Fact]
        public void EmptyPackedArraysReadBackEmptyAndNullOrUnpackedEmptyOnesAreLeftOut()
        {
            // frames set to an empty array comes back as an empty array, while curves, never set,
            // stays null.
            RotateTimeline rotate = (RotateTimeline)RoundTrip<Timeline>(new RotateTimeline { frames = new float[0] });
            Assert.Empty(rotate.frames);
            Assert.Null(rotate.curves);

            MeshAttachment mesh = (MeshAttachment)RoundTrip<Attachment>(new MeshAttachment { triangles = new int[0] });
            Assert.Empty(mesh.triangles);
            Assert.Null(mesh.Edges);

            // Unlike frames and triangles, an empty splits array is expected back as null, so a
            // reader cannot tell it apart from one that was never set.
            AtlasRegion region = RoundTrip(new AtlasRegion { splits = new int[0] });
            Assert.Null(region.splits);
        }

        [Fact]
        public void PackedAndUnpackedRepeatedFieldsAreBothRead()
        {
            // AtlasRegion field 18 packed: { 1, 2 }
            AtlasRegion region = (AtlasRegion)Load(new byte[] { 0x92, 0x01, 0x02, 0x01, 0x02 }, null, typeof(AtlasRegion));
            Assert.Equal(new[] { 1, 2 }, region.splits);

            // Timeline field 208 (draw order) holding field 1 unpacked: 1f, 2f
            byte[] unpacked = { 0x82, 0x0D, 0x0A, 0x0D, 0, 0, 0x80, 0x3F, 0x0D, 0, 0, 0, 0x40 };
            DrawOrderTimeline drawOrder = Assert.IsType<DrawOrderTimeline>(Load(unpacked, null, typeof(Timeline)));
            Assert.Equal(new float[] { 1, 2 }, drawOrder.frames);
        }

        [Fact]
        public void MergingAppendsToListsAndDictionaries()
        {
            SkeletonData skeleton = new SkeletonData { name = "keep", bones = new List<BoneData> { new BoneData { name = "a" } } };
            // The stream's skeleton has no name, so "keep" stays; its single bone is added after
            // the existing one, giving a then b.
            Load(Save(new SkeletonData { bones = new List<BoneData> { new BoneData { name = "b" } } }), skeleton, typeof(SkeletonData));
            Assert.Equal("keep", skeleton.name);
            Assert.Equal(new[] { "a", "b" }, skeleton.bones.ConvertAll(b => b.name));

            AttachmentTimeline timeline = new AttachmentTimeline { attachmentNamesDictionary = new Dictionary<int, string> { { 0, "open" } } };
            Load(Save(new AttachmentTimeline { attachmentNamesDictionary = new Dictionary<int, string> { { 1, "shut" } } }), timeline, typeof(Timeline));
            Assert.Equal(new Dictionary<int, string> { { 0, "open" }, { 1, "shut" } }, timeline.attachmentNamesDictionary);

            // A key the dictionary already holds takes the stream's entry.
            Load(Save(new AttachmentTimeline { attachmentNamesDictionary = new Dictionary<int, string> { { 0, "half" } } }), timeline, typeof(Timeline));
            Assert.Equal(new Dictionary<int, string> { { 0, "half" }, { 1, "shut" } }, timeline.attachmentNamesDictionary);
            KeyValuePair<int, string> hand = new KeyValuePair<int, string>(0, "hand");
            Skin skin = new Skin { attachments = new Dictionary<KeyValuePair<int, string>, Attachment> { { hand, new RegionAttachment { Name = "old" } } } };
            // The same key holds a RegionAttachment before loading and a BoundingBoxAttachment in
            // the stream; Assert.Single checks that the entry is replaced, not duplicated, and
            // that its kind changes.
            Load(Save(new Skin { attachments = new Dictionary<KeyValuePair<int, string>, Attachment> { { hand, new BoundingBoxAttachment { Name = "new" } } } }), skin, typeof(Skin));
            Assert.Equal("new", Assert.IsType<BoundingBoxAttachment>(Assert.Single(skin.attachments).Value).Name);
        }
    }
}
