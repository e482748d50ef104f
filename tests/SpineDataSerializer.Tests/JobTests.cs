/*
 * xUnit facts that send Spine data through the shared SpineDataSerializer with Wire's Save, Load
 * and RoundTrip helpers, then compare what comes back field by field. Many fields are set to
 * non-default values, so a field that gets dropped shows up as a failed assert. Several facts read
 * through a base-typed member or root (Attachment, Timeline) and use Assert.IsType, which passes
 * only for the exact runtime type. Other facts pass an existing instance to Load to check merging,
 * and hand-built byte arrays check what the reader rejects or skips.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using Spine;
using Xunit;
using static SpineDataSerializerTests.Wire;

namespace SpineDataSerializerTests
{
    public class JobTests
    {
        [Fact]
        public void SavesAndLoadsASkeleton()
        {
            // root sets UID, inheritScale and scaleX but leaves inheritRotation false, so the
            // tuple assert below also checks that an unset bool comes back false.
            BoneData root = new BoneData { name = "root", length = 10, scaleX = 1, inheritScale = true, UID = "b0" };
            // child holds root by reference; after loading, the test also reads the parent's
            // length, so the parent must come back with its data and not just its name, though
            // identity with loaded.bones[0] is not asserted.
            BoneData child = new BoneData { name = "child", parent = root, x = 2, rotation = 30, inheritRotation = true };
            Skin skin = new Skin { name = "default", UID = "s0" };
            EventData hit = new EventData { Name = "hit", Int = 2, Float = 0.5f, String = "boom", UID = "e0" };
            // skin is placed in both skins and defaultSkin; only the default skin's name is
            // checked, not that both refer to one object.
            SkeletonData skeleton = new SkeletonData {
                name = "hero",
                bones = new List<BoneData> { root, child },
                slots = new List<SlotData> {
                    new SlotData { name = "left", boneData = child, r = 1, a = 0.5f, attachmentName = "hand" },
                    new SlotData { name = "right", boneData = child, additiveBlending = true } },
                skins = new List<Skin> { skin },
                defaultSkin = skin,
                events = new List<EventData> { hit },
                animations = new List<Animation> { new Animation { name = "walk", duration = 1.5f } },
            };

            SkeletonData loaded = RoundTrip(skeleton);

            Assert.Equal("hero", loaded.name);
            Assert.Equal(new[] { "root", "child" }, loaded.bones.ConvertAll(b => b.name));
            Assert.Equal((10f, 1f, true, false, "b0"), (loaded.bones[0].length, loaded.bones[0].scaleX, loaded.bones[0].inheritScale, loaded.bones[0].inheritRotation, loaded.bones[0].UID));
            Assert.Equal((2f, 30f, true), (loaded.bones[1].x, loaded.bones[1].rotation, loaded.bones[1].inheritRotation));
            Assert.Equal("root", loaded.bones[1].parent.name);
            Assert.Equal(10f, loaded.bones[1].parent.length);
            Assert.Same(loaded.slots[0].boneData, loaded.slots[1].boneData);
            Assert.Equal("child", loaded.slots[0].boneData.name);
            Assert.Equal("root", loaded.slots[0].boneData.parent.name);
            Assert.Equal(("left", 1f, 0.5f, "hand", false), (loaded.slots[0].name, loaded.slots[0].r, loaded.slots[0].a, loaded.slots[0].attachmentName, loaded.slots[0].additiveBlending));
            Assert.True(loaded.slots[1].additiveBlending);
            Assert.Equal(("default", "s0"), (loaded.skins[0].name, loaded.skins[0].UID));
            Assert.Equal("default", loaded.defaultSkin.name);
            Assert.Equal(("hit", 2, 0.5f, "boom", "e0"), (loaded.events[0].Name, loaded.events[0].Int, loaded.events[0].Float, loaded.events[0].String, loaded.events[0].UID));
            Assert.Equal(("walk", 1.5f), (loaded.animations[0].name, loaded.animations[0].duration));
        }

        [Fact]
        public void AttachmentsComeBackAsTheirOwnKind()
        {
            // One region, with its page, is shared by three attachments; each loaded
            // RendererObject is checked for its own fields, not for identity.
            AtlasRegion region = new AtlasRegion { name = "hand", page = new AtlasPage { name = "atlas.png" }, width = 16 };
            Skin skin = new Skin { attachments = new Dictionary<KeyValuePair<int, string>, Attachment> {
                { new KeyValuePair<int, string>(0, "region"), new RegionAttachment { Name = "r", x = 1, scaleY = 2, offset = new float[] { 1, 2 }, a = 1, Path = "p", RendererObject = region } },
                { new KeyValuePair<int, string>(1, "mesh"), new MeshAttachment { Name = "m", vertices = new float[] { 1, 2 }, triangles = new[] { 0, 1, 2 }, r = 0.5f, RegionRotate = true, HullLength = 3, Edges = new[] { 4 }, Height = 8, RendererObject = region } },
                { new KeyValuePair<int, string>(2, "skinned"), new SkinnedMeshAttachment { Name = "s", bones = new[] { 1, 0 }, weights = new float[] { 0.25f }, regionUVs = new float[] { 3 }, RegionV2 = 1, Width = 4, RendererObject = region } },
                { new KeyValuePair<int, string>(3, "box"), new BoundingBoxAttachment { Name = "b", vertices = new float[] { 5, 6 } } },
            } };

            // The loaded dictionary is indexed with fresh KeyValuePair keys; this works because
            // KeyValuePair is a struct whose default equality compares Key and Value, so (0,
            // "region") finds the entry that was read back.
            Dictionary<KeyValuePair<int, string>, Attachment> loaded = RoundTrip(skin).attachments;

            // An entry read back as a plain Attachment or as another subclass fails this
            // exact-type check.
            RegionAttachment regionAttachment = Assert.IsType<RegionAttachment>(loaded[new KeyValuePair<int, string>(0, "region")]);
            Assert.Equal(("r", 1f, 2f, 1f, "p"), (regionAttachment.Name, regionAttachment.x, regionAttachment.scaleY, regionAttachment.a, regionAttachment.Path));
            Assert.Equal(new float[] { 1, 2 }, regionAttachment.offset);
            // The page is two references deep (attachment, then region, then page), so its name
            // checks that nested objects are written in full.
            Assert.Equal(("hand", 16, "atlas.png"), (regionAttachment.RendererObject.name, regionAttachment.RendererObject.width, regionAttachment.RendererObject.page.name));
            MeshAttachment mesh = Assert.IsType<MeshAttachment>(loaded[new KeyValuePair<int, string>(1, "mesh")]);
            Assert.Equal(("m", 0.5f, true, 3, 8f), (mesh.Name, mesh.r, mesh.RegionRotate, mesh.HullLength, mesh.Height));
            Assert.Equal(new float[] { 1, 2 }, mesh.vertices);
            Assert.Equal(new[] { 0, 1, 2 }, mesh.triangles);
            Assert.Equal(new[] { 4 }, mesh.Edges);
            Assert.Equal("atlas.png", mesh.RendererObject.page.name);
            SkinnedMeshAttachment skinned = Assert.IsType<SkinnedMeshAttachment>(loaded[new KeyValuePair<int, string>(2, "skinned")]);
            Assert.Equal(("s", 1f, 4f), (skinned.Name, skinned.RegionV2, skinned.Width));
            Assert.Equal(new[] { 1, 0 }, skinned.bones);
            Assert.Equal(new float[] { 0.25f }, skinned.weights);
            Assert.Equal(new float[] { 3 }, skinned.regionUVs);
            Assert.Equal("hand", skinned.RendererObject.name);
            BoundingBoxAttachment box = Assert.IsType<BoundingBoxAttachment>(loaded[new KeyValuePair<int, string>(3, "box")]);
            Assert.Equal("b", box.Name);
            Assert.Equal(new float[] { 5, 6 }, box.vertices);
        }

        [Fact]
        public void TimelinesComeBackAsTheirOwnKind()
        {
            // ScaleTimeline derives from TranslateTimeline, and Rotate, Translate, Scale, Color
            // and FFD all share CurveTimeline's curves, so these kinds overlap in both base class
            // and field names.
            Animation animation = new Animation { timelines = new List<Timeline> {
                new RotateTimeline { boneIndex = 1, frames = new float[] { 0, 90 }, curves = new float[] { 0.5f } },
                new TranslateTimeline { boneIndex = 2, frames = new float[] { 1 } },
                new ScaleTimeline { boneIndex = 3, frames = new float[] { 2 }, curves = new float[] { 1 } },
                new ColorTimeline { slotIndex = 4, frames = new float[] { 3 } },
                new FFDTimeline { slotIndex = 5, frames = new float[] { 4 }, frameVerticesList = new List<NestedFloatContainer> { new NestedFloatContainer { xIndex = 1, yIndex = 2, element = 0.5f } } },
                new AttachmentTimeline { slotIndex = 6, frames = new float[] { 5 }, attachmentNamesDictionary = new Dictionary<int, string> { { 0, "open" }, { 1, "shut" } } },
                new EventTimeline { frames = new float[] { 6 }, events = new List<Event> { new Event { Data = new EventData { Name = "hit" }, Int = 7, String = "s" } } },
                new DrawOrderTimeline { frames = new float[] { 7 }, drawOrderList = new List<NestedIntContainer> { new NestedIntContainer { xIndex = 1, yIndex = 0, element = 2 } } },
            } };

            List<Timeline> loaded = RoundTrip(animation).timelines;

            // Exact types in the original order: a ScaleTimeline read back as its
            // TranslateTimeline base, or a reordered list, fails here.
            Assert.Equal(new[] { typeof(RotateTimeline), typeof(TranslateTimeline), typeof(ScaleTimeline), typeof(ColorTimeline), typeof(FFDTimeline), typeof(AttachmentTimeline), typeof(EventTimeline), typeof(DrawOrderTimeline) }, loaded.ConvertAll(t => t.GetType()));
            RotateTimeline rotate = (RotateTimeline)loaded[0];
            // The int index goes into a float[] by implicit conversion, so boneIndex 1 is compared
            // as 1f alongside frames 0 and 90 and curves 0.5.
            Assert.Equal(new[] { 1f, 0, 90, 0.5f }, new[] { rotate.boneIndex, rotate.frames[0], rotate.frames[1], rotate.curves[0] });
            TranslateTimeline translate = (TranslateTimeline)loaded[1];
            Assert.Equal(new[] { 2f, 1 }, new[] { translate.boneIndex, translate.frames[0] });
            ScaleTimeline scale = (ScaleTimeline)loaded[2];
            Assert.Equal(new[] { 3f, 2, 1 }, new[] { scale.boneIndex, scale.frames[0], scale.curves[0] });
            ColorTimeline color = (ColorTimeline)loaded[3];
            Assert.Equal(new[] { 4f, 3 }, new[] { color.slotIndex, color.frames[0] });
            FFDTimeline ffd = (FFDTimeline)loaded[4];
            Assert.Equal(new[] { 5f, 4 }, new[] { ffd.slotIndex, ffd.frames[0] });
            Assert.Equal((1, 2, 0.5f), (ffd.frameVerticesList[0].xIndex, ffd.frameVerticesList[0].yIndex, ffd.frameVerticesList[0].element));
            AttachmentTimeline attachments = (AttachmentTimeline)loaded[5];
            Assert.Equal(new[] { 6f, 5 }, new[] { attachments.slotIndex, attachments.frames[0] });
            Assert.Equal(new Dictionary<int, string> { { 0, "open" }, { 1, "shut" } }, attachments.attachmentNamesDictionary);
            EventTimeline events = (EventTimeline)loaded[6];
            Assert.Equal(new float[] { 6 }, events.frames);
            Assert.Equal(("hit", 7, "s"), (events.events[0].Data.Name, events.events[0].Int, events.events[0].String));
            DrawOrderTimeline drawOrder = (DrawOrderTimeline)loaded[7];
            Assert.Equal(new float[] { 7 }, drawOrder.frames);
            Assert.Equal((1, 0, 2), (drawOrder.drawOrderList[0].xIndex, drawOrder.drawOrderList[0].yIndex, drawOrder.drawOrderList[0].element));
        }

        [Fact]
        public void AtlasPagesAndRegionsRoundTripOnTheirOwn()
        {
            // Each enum is set to a member other than the first, so an enum field left out on
            // write would read back as value 0 and fail.
            AtlasPage page = new AtlasPage { name = "atlas.png", format = Format.RGBA4444, minFilter = TextureFilter.MipMapLinearLinear, magFilter = TextureFilter.Linear,
                uWrap = TextureWrap.ClampToEdge, vWrap = TextureWrap.Repeat, materialName = "mat", width = 512, height = 256 };
            AtlasRegion region = new AtlasRegion { page = page, name = "hand", x = 1, y = 2, width = 3, height = 4, u = 0.1f, v = 0.2f, u2 = 0.3f, v2 = 0.4f,
                offsetX = 5, offsetY = 6, originalWidth = 7, originalHeight = 8, index = 9, rotate = true, splits = new[] { 1, 2, 3, 4 }, pads = new[] { -1, 5 } };

            // The page is read back on its own as a root through the model's DeepClone, and again
            // below as the page nested in the region; the loop checks both copies the same way.
            AtlasPage loadedPage = (AtlasPage)Model.DeepClone(page);
            AtlasRegion loaded = RoundTrip(region);

            foreach (AtlasPage p in new[] { loadedPage, loaded.page })
                Assert.Equal(("atlas.png", Format.RGBA4444, TextureFilter.MipMapLinearLinear, TextureFilter.Linear, TextureWrap.ClampToEdge, TextureWrap.Repeat, "mat", 512, 256),
                    (p.name, p.format, p.minFilter, p.magFilter, p.uWrap, p.vWrap, p.materialName, p.width, p.height));
            Assert.Equal(("hand", 1, 2, 3, 4, 0.1f, 0.2f, 0.3f, 0.4f), (loaded.name, loaded.x, loaded.y, loaded.width, loaded.height, loaded.u, loaded.v, loaded.u2, loaded.v2));
            Assert.Equal((5f, 6f, 7, 8, 9, true), (loaded.offsetX, loaded.offsetY, loaded.originalWidth, loaded.originalHeight, loaded.index, loaded.rotate));
            Assert.Equal(new[] { 1, 2, 3, 4 }, loaded.splits);
            Assert.Equal(new[] { -1, 5 }, loaded.pads);
        }

        [Fact]
        public void MergingKeepsWhatTheStreamLeavesOutAndTakesTheStreamsKind()
        {
            AtlasRegion region = new AtlasRegion { name = "keep", x = 1, splits = new[] { 1, 2 } };
            // The stream holds x = 3 and splits {3} but no name, so merging into region keeps name
            // "keep", replaces x 1 with 3, and appends to splits: {1, 2} becomes {1, 2, 3}.
            Load(Save(new AtlasRegion { x = 3, splits = new[] { 3 } }), region, typeof(AtlasRegion));
            Assert.Equal(("keep", 3), (region.name, region.x));
            Assert.Equal(new[] { 1, 2, 3 }, region.splits);

            Attachment plain = new Attachment { Name = "hand" };
            // An existing plain Attachment cannot become a MeshAttachment, so the test uses Load's
            // return value, a new object that keeps Name "hand" from the existing instance and
            // takes vertices from the stream.
            MeshAttachment mesh = Assert.IsType<MeshAttachment>(Load(Save(new MeshAttachment { vertices = new float[] { 1 } }), plain, typeof(Attachment)));
            Assert.Equal("hand", mesh.Name);
            Assert.Equal(new float[] { 1 }, mesh.vertices);

            TranslateTimeline translate = new TranslateTimeline { boneIndex = 4, frames = new float[] { 1, 2 } };
            // ScaleTimeline derives from TranslateTimeline; the stream's kind is used and the old
            // fields carry over: boneIndex 4 stays, and frames {1, 2} gains 3.
            ScaleTimeline scale = Assert.IsType<ScaleTimeline>(Load(Save(new ScaleTimeline { frames = new float[] { 3 } }), translate, typeof(Timeline)));
            Assert.Equal(4, scale.boneIndex);
            Assert.Equal(new float[] { 1, 2, 3 }, scale.frames);

            // An instance of a sibling kind is replaced by the stream's kind.
            Assert.Equal(new float[] { 1 }, Assert.IsType<MeshAttachment>(Load(Save(new MeshAttachment { vertices = new float[] { 1 } }), new RegionAttachment { x = 1 }, typeof(Attachment))).vertices);
            // The expected boneIndex 2 comes from the stream; RotateTimeline has no slotIndex
            // field to receive the ColorTimeline's value.
            Assert.Equal(2, Assert.IsType<RotateTimeline>(Load(Save(new RotateTimeline { boneIndex = 2 }), new ColorTimeline { slotIndex = 1 }, typeof(Timeline))).boneIndex);
            Assert.IsType<EventTimeline>(Load(Save(new EventTimeline()), new DrawOrderTimeline(), typeof(Timeline)));
        }

        [Fact]
        public void RootValuesRoundTripOnTheirOwn()
        {
            // Enums and a KeyValuePair are written here as the root value itself, not as a member
            // of a class.
            Assert.Equal(Format.RGB565, RoundTrip(Format.RGB565));
            Assert.Equal(TextureFilter.MipMapNearestLinear, RoundTrip(TextureFilter.MipMapNearestLinear));
            Assert.Equal(TextureWrap.Repeat, RoundTrip(TextureWrap.Repeat));
            Assert.Equal(new KeyValuePair<int, string>(3, "three"), RoundTrip(new KeyValuePair<int, string>(3, "three")));

            // A pair whose value is typed Attachment must still come back as a RegionAttachment
            // with its fields.
            KeyValuePair<KeyValuePair<int, string>, Attachment> entry = RoundTrip(new KeyValuePair<KeyValuePair<int, string>, Attachment>(
                new KeyValuePair<int, string>(1, "hand"), new RegionAttachment { Name = "r", width = 2 }));
            Assert.Equal(new KeyValuePair<int, string>(1, "hand"), entry.Key);
            RegionAttachment region = Assert.IsType<RegionAttachment>(entry.Value);
            Assert.Equal(("r", 2f), (region.Name, region.width));
        }

        /// <summary>
        /// A private, test-only subclass of SlotData; writing a skeleton that holds it is expected
        /// to fail with InvalidOperationException.
        /// </summary>
        private class SlotSubclass : SlotData { }

        [Fact]
        public void RefusesWhatTheModelCannotWriteOrRead()
        {
            SkeletonData withSubclass = new SkeletonData { slots = new List<SlotData> { new SlotSubclass() } };
            Assert.Throws<InvalidOperationException>(() => Save(withSubclass));

            // 99 lies outside the enum's seven members (0 to 6), and the write is expected to fail
            // with ProtoException rather than store the number.
            Assert.Throws<ProtoException>(() => Save(new AtlasPage { format = (Format)99 }));
            // A hand-built AtlasPage stream that the read must reject; null as the existing object
            // means nothing is merged.
            Assert.Throws<ProtoException>(() => Load(new byte[] { 0x10, 0x09 }, null, typeof(AtlasPage)));

            // A bare Timeline, and below a bare Attachment, can be saved, but loading either back
            // as its base type must fail; compare the merge test, where a stream of a concrete
            // kind goes into an existing base instance.
            Assert.Throws<ProtoException>(() => Load(Save(new Timeline()), null, typeof(Timeline)));
            Assert.Throws<ProtoException>(() => Load(new byte[] { 0xCA, 0x0C, 0x00 }, null, typeof(Timeline)));
            Assert.Throws<ProtoException>(() => Load(Save(new Attachment { Name = "hand" }), null, typeof(Attachment)));
            Assert.Throws<ProtoException>(() => Load(new byte[] { 0x78, 0x01 }, null, typeof(Attachment)));
        }

        [Fact]
        public void SkipsUnknownFields()
        {
            // field 15 varint 5, name "s", field 16 bytes "xy", animation { field 9 varint 1, name "a" }
            byte[] bytes = { 0x78, 0x05, 0x0A, 0x01, 0x73, 0x82, 0x01, 0x02, 0x78, 0x79, 0x3A, 0x05, 0x48, 0x01, 0x1A, 0x01, 0x61 };

            // Reading continues past the unknown fields, so the name and the nested animation's
            // name around them still load.
            SkeletonData loaded = (SkeletonData)Load(bytes, null, typeof(SkeletonData));

            Assert.Equal("s", loaded.name);
            Assert.Equal("a", loaded.animations[0].name);

            // mesh kind (field 101) with field 99 inside it, then field 15 varint 1
            byte[] attachmentBytes = { 0xAA, 0x06, 0x03, 0x98, 0x06, 0x01, 0x78, 0x01 };
            // An unknown field inside the mesh kind and another after it are both passed over, and
            // the mesh kind is still chosen.
            Assert.IsType<MeshAttachment>(Load(attachmentBytes, null, typeof(Attachment)));
        }
    }
}
