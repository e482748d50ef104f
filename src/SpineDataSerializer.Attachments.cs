/*
 * Serializes Spine attachment objects to and from the protobuf wire format through protobuf-net's
 * ProtoWriter and ProtoReader, as part of a TypeModel. The base Write picks the runtime subtype,
 * nests that subtype's fields in a length-prefixed block under field 100 to 103, and then writes
 * the shared Name as field 1. The base Read walks fields in stream order: a subtype block creates
 * or converts the instance, and Name is applied to whatever instance exists by then. Subtype
 * bodies go to per-type Write and Read overloads; the skinned mesh writer here writes each
 * non-default member under its own field number.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class SpineDataSerializer : TypeModel {
    /// <summary>
    /// Emits at most one subtype block, chosen by the first type test that matches in the order
    /// bounding box, mesh, region, skinned mesh, so a type passing several tests gets the earliest
    /// field number. The subtype block is written before field 1 because the Read below cannot
    /// apply Name until an instance exists, and when it starts from null only a subtype field
    /// creates one.
    /// </summary>
    private static void Write(global::Spine.Attachment attachment, ProtoBuf.ProtoWriter writer) {
        global::Spine.BoundingBoxAttachment boundingBox;
        SubItemToken token;
        boundingBox = attachment as global::Spine.BoundingBoxAttachment;
        if (((object) attachment) is global::Spine.BoundingBoxAttachment) {
            // Field 100 uses wire type String, so the nested body is length-prefixed; StartSubItem
            // is given null rather than the object, and the token it returns must go to the
            // matching EndSubItem so the block is closed.
            ProtoWriter.WriteFieldHeader(100, WireType.String, writer);
            token = ProtoWriter.StartSubItem(null, writer);
            Write(boundingBox, writer);
            ProtoWriter.EndSubItem(token, writer);
        } else {
            global::Spine.MeshAttachment mesh;
            mesh = attachment as global::Spine.MeshAttachment;
            if (((object) attachment) is global::Spine.MeshAttachment) {
                ProtoWriter.WriteFieldHeader(101, WireType.String, writer);
                token = ProtoWriter.StartSubItem(null, writer);
                Write(mesh, writer);
                ProtoWriter.EndSubItem(token, writer);
            } else {
                global::Spine.RegionAttachment region;
                region = attachment as global::Spine.RegionAttachment;
                if (((object) attachment) is global::Spine.RegionAttachment) {
                    ProtoWriter.WriteFieldHeader(102, WireType.String, writer);
                    token = ProtoWriter.StartSubItem(null, writer);
                    Write(region, writer);
                    ProtoWriter.EndSubItem(token, writer);
                } else {
                    global::Spine.SkinnedMeshAttachment skinnedMesh;
                    skinnedMesh = attachment as global::Spine.SkinnedMeshAttachment;
                    if (((object) attachment) is global::Spine.SkinnedMeshAttachment) {
                        ProtoWriter.WriteFieldHeader(103, WireType.String, writer);
                        token = ProtoWriter.StartSubItem(null, writer);
                        Write(skinnedMesh, writer);
                        ProtoWriter.EndSubItem(token, writer);
                    } else if (((object) attachment).GetType() != typeof(global::Spine.Attachment)) {
                        TypeModel.ThrowUnexpectedSubtype(typeof(global::Spine.Attachment), ((object) attachment).GetType());
                    }
                }
            }
        }
        string name;
        name = attachment.Name;
        // A null Name is omitted entirely, so the Read below makes no assignment and the instance
        // keeps whatever Name it already had.
        if (name != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(name, writer);
        }
    }
    /// <summary>
    /// Reads fields until ReadFieldHeader returns 0 or less, which ends the current message or
    /// sub-item, and returns the possibly replaced instance, so callers must use the return value
    /// rather than their argument. Example: starting from null with field 102 and then field 1 "x",
    /// the region branch hands null to the region Read, keeps the object it returns, and field 1
    /// then sets its Name to "x"; had field 1 come first, the null check in its branch would throw.
    /// </summary>
    private static global::Spine.Attachment Read(global::Spine.Attachment attachment, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            string name;
            if (field != 1) {
                global::Spine.BoundingBoxAttachment boundingBox;
                SubItemToken token;
                if (field != 100) {
                    global::Spine.MeshAttachment mesh;
                    if (field != 101) {
                        global::Spine.RegionAttachment region;
                        if (field != 102) {
                            global::Spine.SkinnedMeshAttachment skinnedMesh;
                            // A field number other than 1 or 100 to 103 is skipped, but only once
                            // an instance exists; with a null instance it throws instead of
                            // discarding the data.
                            if (field != 103) {
                                if (attachment == null) {
                                    TypeModel.ThrowCannotCreateInstance(typeof(global::Spine.Attachment));
                                    attachment = null;
                                }
                                reader.SkipField();
                            } else {
                                // If an instance already exists but is another kind, a new object
                                // of the wire's kind is created, registered with NoteObject so
                                // later references resolve to it, and given the existing state
                                // through Merge. Only a base of the new kind is merged: an object
                                // of a sibling kind would write its own subtype field again and
                                // recurse without end, so the new object replaces it. If the
                                // instance is null, the subtype Read below receives null and
                                // creates the object itself.
                                if (((object) attachment) != null) {
                                    if (!(((object) attachment) is global::Spine.SkinnedMeshAttachment)) {
                                        global::Spine.SkinnedMeshAttachment newSkinnedMesh = new global::Spine.SkinnedMeshAttachment();
                                        ProtoReader.NoteObject(newSkinnedMesh, reader);
                                        attachment = ((object) attachment).GetType().IsInstanceOfType(newSkinnedMesh) ? (global::Spine.Attachment) ProtoReader.Merge(reader, attachment, newSkinnedMesh) : newSkinnedMesh;
                                    }
                                }
                                skinnedMesh = (global::Spine.SkinnedMeshAttachment) attachment;
                                // StartSubItem limits the nested Read to the length-prefixed
                                // block, so that Read's field loop stops at the block's end;
                                // EndSubItem then resumes the outer message.
                                token = ProtoReader.StartSubItem(reader);
                                global::Spine.SkinnedMeshAttachment readSkinnedMesh = Read(skinnedMesh, reader);
                                ProtoReader.EndSubItem(token, reader);
                                // The subtype Read's result, not skinnedMesh, becomes the working
                                // instance, since it may return a different object than it was
                                // given.
                                attachment = readSkinnedMesh;
                            }
                        } else {
                            // Same replace-or-merge step as the field 103 branch, here for
                            // RegionAttachment: an existing instance of another kind is replaced,
                            // and its state is merged only when its runtime type is a base of
                            // RegionAttachment.
                            if (((object) attachment) != null) {
                                if (!(((object) attachment) is global::Spine.RegionAttachment)) {
                                    global::Spine.RegionAttachment newRegion = new global::Spine.RegionAttachment();
                                    ProtoReader.NoteObject(newRegion, reader);
                                    attachment = ((object) attachment).GetType().IsInstanceOfType(newRegion) ? (global::Spine.Attachment) ProtoReader.Merge(reader, attachment, newRegion) : newRegion;
                                }
                            }
                            region = (global::Spine.RegionAttachment) attachment;
                            token = ProtoReader.StartSubItem(reader);
                            global::Spine.RegionAttachment readRegion = Read(region, reader);
                            ProtoReader.EndSubItem(token, reader);
                            attachment = readRegion;
                        }
                    } else {
                        // Same replace-or-merge step for MeshAttachment on field 101.
                        if (((object) attachment) != null) {
                            if (!(((object) attachment) is global::Spine.MeshAttachment)) {
                                global::Spine.MeshAttachment newMesh = new global::Spine.MeshAttachment();
                                ProtoReader.NoteObject(newMesh, reader);
                                attachment = ((object) attachment).GetType().IsInstanceOfType(newMesh) ? (global::Spine.Attachment) ProtoReader.Merge(reader, attachment, newMesh) : newMesh;
                            }
                        }
                        mesh = (global::Spine.MeshAttachment) attachment;
                        token = ProtoReader.StartSubItem(reader);
                        global::Spine.MeshAttachment readMesh = Read(mesh, reader);
                        ProtoReader.EndSubItem(token, reader);
                        attachment = readMesh;
                    }
                } else {
                    // Same replace-or-merge step for BoundingBoxAttachment on field 100.
                    if (((object) attachment) != null) {
                        if (!(((object) attachment) is global::Spine.BoundingBoxAttachment)) {
                            global::Spine.BoundingBoxAttachment newBoundingBox = new global::Spine.BoundingBoxAttachment();
                            ProtoReader.NoteObject(newBoundingBox, reader);
                            attachment = ((object) attachment).GetType().IsInstanceOfType(newBoundingBox) ? (global::Spine.Attachment) ProtoReader.Merge(reader, attachment, newBoundingBox) : newBoundingBox;
                        }
                    }
                    boundingBox = (global::Spine.BoundingBoxAttachment) attachment;
                    token = ProtoReader.StartSubItem(reader);
                    global::Spine.BoundingBoxAttachment readBoundingBox = Read(boundingBox, reader);
                    ProtoReader.EndSubItem(token, reader);
                    attachment = readBoundingBox;
                }
            } else {
                // Name needs an instance, so a field 1 that arrives before any subtype block on a
                // null start throws; with an existing instance it is applied directly.
                if (attachment == null) {
                    TypeModel.ThrowCannotCreateInstance(typeof(global::Spine.Attachment));
                    attachment = null;
                }
                name = reader.ReadString();
                // A null string leaves the current Name untouched.
                if (name != null) attachment.Name = name;
            }
        }
        // An empty stream or sub-item read from a null start yields no instance, which is reported
        // by throwing instead of returning null.
        if (attachment == null) {
            TypeModel.ThrowCannotCreateInstance(typeof(global::Spine.Attachment));
            attachment = null;
        }
        return attachment;
    }
    /// <summary>
    /// Writes the SkinnedMeshAttachment members under fields 2 to 27 in ascending order; arrays are
    /// skipped when null and scalars when zero or false, so those values leave no trace in the
    /// stream. Only the exact type is accepted: a derived runtime type throws before anything is
    /// written.
    /// </summary>
    private static void Write(global::Spine.SkinnedMeshAttachment attachment, ProtoBuf.ProtoWriter writer) {
        if (((object) attachment).GetType() != typeof(global::Spine.SkinnedMeshAttachment)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::Spine.SkinnedMeshAttachment), ((object) attachment).GetType());
        }
        SubItemToken token;
        int[] bones;
        bones = (int[]) attachment.bones;
        // Packed encoding: one String header for field 2 opens a length-prefixed block, and after
        // SetPackedField the per-element header calls for field 2 write no tag, so values sit back
        // to back. An empty but non-null array still produces the header and a zero length, unlike
        // null, which produces nothing.
        if (bones != null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            token = ProtoWriter.StartSubItem(bones, writer);
            ProtoWriter.SetPackedField(2, writer);
            for (int i=0; i<bones.Length; i++) {
                int element = bones[i];
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                // Each int is a varint: 0 to 127 take one byte, while a negative value is
                // sign-extended to ten bytes, as protobuf does for int32.
                ProtoWriter.WriteInt32((int) element, writer);
            }
            ProtoWriter.EndSubItem(token, writer);
        }
        float[] weights;
        weights = (float[]) attachment.weights;
        // Floats in a packed block are Fixed32, four bytes each; for example three weights give a
        // tag byte of 26 (field 3, wire type 2), a length byte of 12 and twelve bytes of data.
        if (weights != null) {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            token = ProtoWriter.StartSubItem(weights, writer);
            ProtoWriter.SetPackedField(3, writer);
            for (int i=0; i<weights.Length; i++) {
                float element = weights[i];
                ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
                ProtoWriter.WriteSingle((float) element, writer);
            }
            ProtoWriter.EndSubItem(token, writer);
        }
        float[] uvs;
        uvs = (float[]) attachment.uvs;
        if (uvs != null) {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            token = ProtoWriter.StartSubItem(uvs, writer);
            ProtoWriter.SetPackedField(4, writer);
            for (int i=0; i<uvs.Length; i++) {
                float element = uvs[i];
                ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, writer);
                ProtoWriter.WriteSingle((float) element, writer);
            }
            ProtoWriter.EndSubItem(token, writer);
        }
        float[] regionUVs;
        regionUVs = (float[]) attachment.regionUVs;
        if (regionUVs != null) {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            token = ProtoWriter.StartSubItem(regionUVs, writer);
            ProtoWriter.SetPackedField(5, writer);
            for (int i=0; i<regionUVs.Length; i++) {
                float element = regionUVs[i];
                ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, writer);
                ProtoWriter.WriteSingle((float) element, writer);
            }
            ProtoWriter.EndSubItem(token, writer);
        }
        int[] triangles;
        triangles = (int[]) attachment.triangles;
        // Triangle indices use the same packed varint layout as bones, under field 6.
        if (triangles != null) {
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            token = ProtoWriter.StartSubItem(triangles, writer);
            ProtoWriter.SetPackedField(6, writer);
            for (int i=0; i<triangles.Length; i++) {
                int element = triangles[i];
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt32((int) element, writer);
            }
            ProtoWriter.EndSubItem(token, writer);
        }
        float regionOffsetX;
        regionOffsetX = (float) attachment.regionOffsetX;
        // Zero is treated as the default and omitted; -0f compares equal to 0F so it is dropped
        // too, while NaN compares unequal and is written.
        if (regionOffsetX != 0F) {
            ProtoWriter.WriteFieldHeader(7, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle((float) regionOffsetX, writer);
        }
        float regionOffsetY;
        regionOffsetY = (float) attachment.regionOffsetY;
        if (regionOffsetY != 0F) {
            ProtoWriter.WriteFieldHeader(8, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle((float) regionOffsetY, writer);
        }
        float regionWidth;
        regionWidth = (float) attachment.regionWidth;
        if (regionWidth != 0F) {
            ProtoWriter.WriteFieldHeader(9, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle((float) regionWidth, writer);
        }
        float regionHeight;
        regionHeight = (float) attachment.regionHeight;
        if (regionHeight != 0F) {
            ProtoWriter.WriteFieldHeader(10, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle((float) regionHeight, writer);
        }
        float regionOriginalWidth;
        regionOriginalWidth = (float) attachment.regionOriginalWidth;
        if (regionOriginalWidth != 0F) {
            ProtoWriter.WriteFieldHeader(11, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle((float) regionOriginalWidth, writer);
        }
        float regionOriginalHeight;
        regionOriginalHeight = (float) attachment.regionOriginalHeight;
        if (regionOriginalHeight != 0F) {
            ProtoWriter.WriteFieldHeader(12, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle((float) regionOriginalHeight, writer);
        }
        float red;
        red = (float) attachment.r;
        // The color channels follow the same zero-omission rule, so a channel of exactly 0 leaves
        // no field on the wire rather than a stored 0.
        if (red != 0F) {
            ProtoWriter.WriteFieldHeader(13, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle((float) red, writer);
        }
        float green;
        green = (float) attachment.g;
        if (green != 0F) {
            ProtoWriter.WriteFieldHeader(14, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle((float) green, writer);
        }
        float blue;
        blue = (float) attachment.b;
        if (blue != 0F) {
            ProtoWriter.WriteFieldHeader(15, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle((float) blue, writer);
        }
        float alpha;
        alpha = (float) attachment.a;
        if (alpha != 0F) {
            ProtoWriter.WriteFieldHeader(16, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle((float) alpha, writer);
        }
        string path;
        path = (string) attachment.Path;
        // Path goes out as a length-prefixed UTF-8 string; null omits the field, but an empty
        // string is still written with length 0.
        if (path != null) {
            ProtoWriter.WriteFieldHeader(17, WireType.String, writer);
            ProtoWriter.WriteString((string) path, writer);
        }
        global::Spine.AtlasRegion rendererObject;
        // RendererObject must be null or an AtlasRegion; any other object makes this cast throw
        // InvalidCastException after fields 2 to 17 have already been written.
        rendererObject = (global::Spine.AtlasRegion) attachment.RendererObject;
        if (rendererObject != null) {
            ProtoWriter.WriteFieldHeader(18, WireType.String, writer);
            // Unlike the subtype blocks in the base Write, the region object itself is handed to
            // StartSubItem, and its fields come from the AtlasRegion Write overload.
            token = ProtoWriter.StartSubItem(rendererObject, writer);
            Write(rendererObject, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        float regionU;
        regionU = (float) attachment.RegionU;
        if (regionU != 0F) {
            ProtoWriter.WriteFieldHeader(19, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle((float) regionU, writer);
        }
        float regionV;
        regionV = (float) attachment.RegionV;
        if (regionV != 0F) {
            ProtoWriter.WriteFieldHeader(20, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle((float) regionV, writer);
        }
        float regionU2;
        regionU2 = (float) attachment.RegionU2;
        if (regionU2 != 0F) {
            ProtoWriter.WriteFieldHeader(21, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle((float) regionU2, writer);
        }
        float regionV2;
        regionV2 = (float) attachment.RegionV2;
        if (regionV2 != 0F) {
            ProtoWriter.WriteFieldHeader(22, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle((float) regionV2, writer);
        }
        bool regionRotate;
        regionRotate = (bool) attachment.RegionRotate;
        // Only true is written, as the one-byte varint 1; false is the omitted default.
        if (regionRotate) {
            ProtoWriter.WriteFieldHeader(23, WireType.Variant, writer);
            ProtoWriter.WriteBoolean((bool) regionRotate, writer);
        }
        int hullLength;
        hullLength = (int) attachment.HullLength;
        // HullLength follows the zero-omission rule; a negative count would be sign-extended to a
        // ten-byte varint like any negative int32.
        if (hullLength != 0) {
            ProtoWriter.WriteFieldHeader(24, WireType.Variant, writer);
            ProtoWriter.WriteInt32((int) hullLength, writer);
        }
        int[] edges;
        edges = (int[]) attachment.Edges;
        // Edges are packed like bones, as varints under field 25.
        if (edges != null) {
            ProtoWriter.WriteFieldHeader(25, WireType.String, writer);
            token = ProtoWriter.StartSubItem(edges, writer);
            ProtoWriter.SetPackedField(25, writer);
            for (int i=0; i<edges.Length; i++) {
                int element = edges[i];
                ProtoWriter.WriteFieldHeader(25, WireType.Variant, writer);
                ProtoWriter.WriteInt32((int) element, writer);
            }
            ProtoWriter.EndSubItem(token, writer);
        }
        float width;
        width = (float) attachment.Width;
        // Width and height are the last fields, so they close the sub-item the caller opened for
        // field 103.
        if (width != 0F) {
            ProtoWriter.WriteFieldHeader(26, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle((float) width, writer);
        }
        float height;
        height = (float) attachment.Height;
        if (height != 0F) {
            ProtoWriter.WriteFieldHeader(27, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle((float) height, writer);
        }
    }
}
