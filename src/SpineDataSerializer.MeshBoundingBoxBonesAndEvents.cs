/*
 * Converts Spine mesh, bounding-box, bone and event data to and from protobuf-net's wire format by
 * hand, with one static Write or Read overload per type inside the SpineDataSerializer model. Each
 * Write checks the object's exact type and emits its members as numbered fields in ascending
 * order, leaving out zero numbers and null references. Each Read loops over field headers, creates
 * the target object when the first field arrives, and merges values into it. Nested objects are
 * handled by wrapping a call to another overload in StartSubItem and EndSubItem, as Event does
 * with EventData and MeshAttachment does with AtlasRegion; BoneData parents go through
 * protobuf-net's reference-tracking net-object helpers instead. The field numbers and wire types
 * in a Write must match those in the Read for the same type, or data is skipped or misread.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class SpineDataSerializer : TypeModel
{
    /// <summary>
    /// Fills a MeshAttachment from the current message. ivar may be null or an existing instance to
    /// merge into, and the result is either that instance or a new one. Fields 2–5 and 24 are
    /// repeated arrays that are appended to what the object already holds. Fields 6–16, 18–23, 25
    /// and 26 are scalars or strings that overwrite, and 17 is a nested AtlasRegion. Every other
    /// number, including 1, is skipped.
    /// </summary>
    private static global::Spine.MeshAttachment Read(global::Spine.MeshAttachment ivar, ProtoReader reader)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the stream or of the sub-item the caller opened,
        // so the loop reads only this message's fields and leaves the reader at its boundary.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num == 2)
            {
                // The object is created only when a field is seen, and every branch repeats this
                // check, so a caller-supplied instance is never replaced. NoteObject hands the new
                // instance to the reader before its contents are read, for protobuf-net's
                // reference tracking.
                if (ivar == null)
                {
                    global::Spine.MeshAttachment meshAttachment = new global::Spine.MeshAttachment();
                    ProtoReader.NoteObject(meshAttachment, reader);
                    ivar = meshAttachment;
                }
                // Existing vertices are kept and the new values are appended, so reading into a
                // populated attachment concatenates rather than replaces. A field split across
                // several packed blocks also ends up as one array, in stream order.
                float[] vertices = ivar.vertices;
                List<float> values = new global::System.Collections.Generic.List<float>();
                // A String wire type means a packed, length-prefixed block of floats. Any other
                // wire type means one unpacked element per field header, so both encodings of the
                // same field are accepted.
                if (reader.WireType == WireType.String)
                {
                    global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(reader);
                    // HasSubValue stays true until the block's length prefix is used up. Each
                    // float is a 4-byte Fixed32 value, so a 20-byte block yields 5 values.
                    while (ProtoReader.HasSubValue(WireType.Fixed32, reader))
                    {
                        values.Add(reader.ReadSingle());
                    }
                    // EndSubItem returns the reader to the outer message and needs the token from
                    // the matching StartSubItem.
                    ProtoReader.EndSubItem(token, reader);
                }
                else
                {
                    // In the unpacked form, the outer loop has already consumed the first
                    // element's header. TryReadFieldHeader consumes the next header only when it
                    // carries the same field number, so a run of consecutive field-2 entries is
                    // gathered here and any other header is left for the outer loop.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        values.Add(reader.ReadSingle());
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                }
                int oldLength;
                if (vertices != null)
                {
                    oldLength = vertices.Length;
                }
                else
                {
                    oldLength = 0;
                }
                // The new array is sized old plus new. With 4 existing vertices and 6 read, it has
                // 10 slots: the old values at 0–3 and the new ones at 4–9.
                float[] mergedVertices = new float[oldLength + values.Count];
                // When there is no previous array or it is empty, oldLength is 0 and only the
                // values just read are copied, starting at index 0.
                if (oldLength != 0)
                {
                    vertices.CopyTo(mergedVertices, 0);
                }
                values.CopyTo(mergedVertices, oldLength);
                if (mergedVertices != null)
                {
                    ivar.vertices = mergedVertices;
                }
                continue;
            }
            if (num == 3)
            {
                if (ivar == null)
                {
                    global::Spine.MeshAttachment meshAttachment2 = new global::Spine.MeshAttachment();
                    ProtoReader.NoteObject(meshAttachment2, reader);
                    ivar = meshAttachment2;
                }
                // Field 3 follows the same merge as field 2. With 2 existing uvs and 4 read, uvs
                // becomes a 6-element array with the old pair first.
                float[] uvs = ivar.uvs;
                List<float> values = new global::System.Collections.Generic.List<float>();
                if (reader.WireType == WireType.String)
                {
                    global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(reader);
                    while (ProtoReader.HasSubValue(WireType.Fixed32, reader))
                    {
                        values.Add(reader.ReadSingle());
                    }
                    ProtoReader.EndSubItem(token, reader);
                }
                else
                {
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        values.Add(reader.ReadSingle());
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                }
                int oldLength;
                if (uvs != null)
                {
                    oldLength = uvs.Length;
                }
                else
                {
                    oldLength = 0;
                }
                float[] mergedUvs = new float[oldLength + values.Count];
                if (oldLength != 0)
                {
                    uvs.CopyTo(mergedUvs, 0);
                }
                values.CopyTo(mergedUvs, oldLength);
                uvs = mergedUvs;
                if (uvs != null)
                {
                    ivar.uvs = uvs;
                }
                continue;
            }
            if (num == 4)
            {
                if (ivar == null)
                {
                    global::Spine.MeshAttachment meshAttachment3 = new global::Spine.MeshAttachment();
                    ProtoReader.NoteObject(meshAttachment3, reader);
                    ivar = meshAttachment3;
                }
                // Field 4 is merged the same way into regionUVs, appending to any array the object
                // already holds.
                float[] regionUVs = ivar.regionUVs;
                List<float> values = new global::System.Collections.Generic.List<float>();
                if (reader.WireType == WireType.String)
                {
                    global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(reader);
                    while (ProtoReader.HasSubValue(WireType.Fixed32, reader))
                    {
                        values.Add(reader.ReadSingle());
                    }
                    ProtoReader.EndSubItem(token, reader);
                }
                else
                {
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        values.Add(reader.ReadSingle());
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                }
                int oldLength;
                if (regionUVs != null)
                {
                    oldLength = regionUVs.Length;
                }
                else
                {
                    oldLength = 0;
                }
                // With no earlier regionUVs and 8 values read, oldLength is 0 and the array holds
                // exactly those 8.
                float[] mergedRegionUVs = new float[oldLength + values.Count];
                if (oldLength != 0)
                {
                    regionUVs.CopyTo(mergedRegionUVs, 0);
                }
                values.CopyTo(mergedRegionUVs, oldLength);
                if (mergedRegionUVs != null)
                {
                    ivar.regionUVs = mergedRegionUVs;
                }
                continue;
            }
            if (num == 5)
            {
                if (ivar == null)
                {
                    global::Spine.MeshAttachment meshAttachment4 = new global::Spine.MeshAttachment();
                    ProtoReader.NoteObject(meshAttachment4, reader);
                    ivar = meshAttachment4;
                }
                // Field 5 holds ints rather than floats. Triangle indices are varint-encoded, so
                // the packed block is checked against Variant and each element is read with
                // ReadInt32.
                int[] triangles = ivar.triangles;
                List<int> values = new global::System.Collections.Generic.List<int>();
                if (reader.WireType == WireType.String)
                {
                    global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(reader);
                    // Varints vary in length, so the number of values depends on their sizes
                    // rather than on the block length alone; non-negative indices below 128 take
                    // one byte each.
                    while (ProtoReader.HasSubValue(WireType.Variant, reader))
                    {
                        values.Add(reader.ReadInt32());
                    }
                    ProtoReader.EndSubItem(token, reader);
                }
                else
                {
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        values.Add(reader.ReadInt32());
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                }
                int oldLength;
                if (triangles != null)
                {
                    oldLength = triangles.Length;
                }
                else
                {
                    oldLength = 0;
                }
                // The same concatenation rule applies: 3 existing indices plus 3 read give a
                // 6-element array, existing values first.
                int[] mergedTriangles = new int[oldLength + values.Count];
                if (oldLength != 0)
                {
                    triangles.CopyTo(mergedTriangles, 0);
                }
                values.CopyTo(mergedTriangles, oldLength);
                if (mergedTriangles != null)
                {
                    ivar.triangles = mergedTriangles;
                }
                continue;
            }
            if (num == 6)
            {
                if (ivar == null)
                {
                    global::Spine.MeshAttachment meshAttachment5 = new global::Spine.MeshAttachment();
                    ProtoReader.NoteObject(meshAttachment5, reader);
                    ivar = meshAttachment5;
                }
                // Scalar fields overwrite the current value, and if the same number appears twice
                // in the stream, the later one wins. A field missing from the stream leaves the
                // object's existing value in place.
                float regionOffsetX = reader.ReadSingle();
                ivar.regionOffsetX = regionOffsetX;
                continue;
            }
            if (num == 7)
            {
                if (ivar == null)
                {
                    global::Spine.MeshAttachment meshAttachment6 = new global::Spine.MeshAttachment();
                    ProtoReader.NoteObject(meshAttachment6, reader);
                    ivar = meshAttachment6;
                }
                float regionOffsetY = reader.ReadSingle();
                ivar.regionOffsetY = regionOffsetY;
                continue;
            }
            if (num == 8)
            {
                if (ivar == null)
                {
                    global::Spine.MeshAttachment meshAttachment7 = new global::Spine.MeshAttachment();
                    ProtoReader.NoteObject(meshAttachment7, reader);
                    ivar = meshAttachment7;
                }
                float regionWidth = reader.ReadSingle();
                ivar.regionWidth = regionWidth;
                continue;
            }
            if (num == 9)
            {
                if (ivar == null)
                {
                    global::Spine.MeshAttachment meshAttachment8 = new global::Spine.MeshAttachment();
                    ProtoReader.NoteObject(meshAttachment8, reader);
                    ivar = meshAttachment8;
                }
                float regionHeight = reader.ReadSingle();
                ivar.regionHeight = regionHeight;
                continue;
            }
            if (num == 10)
            {
                if (ivar == null)
                {
                    global::Spine.MeshAttachment meshAttachment9 = new global::Spine.MeshAttachment();
                    ProtoReader.NoteObject(meshAttachment9, reader);
                    ivar = meshAttachment9;
                }
                float regionOriginalWidth = reader.ReadSingle();
                ivar.regionOriginalWidth = regionOriginalWidth;
                continue;
            }
            if (num == 11)
            {
                if (ivar == null)
                {
                    global::Spine.MeshAttachment meshAttachment10 = new global::Spine.MeshAttachment();
                    ProtoReader.NoteObject(meshAttachment10, reader);
                    ivar = meshAttachment10;
                }
                float regionOriginalHeight = reader.ReadSingle();
                ivar.regionOriginalHeight = regionOriginalHeight;
                continue;
            }
            if (num == 12)
            {
                if (ivar == null)
                {
                    global::Spine.MeshAttachment meshAttachment11 = new global::Spine.MeshAttachment();
                    ProtoReader.NoteObject(meshAttachment11, reader);
                    ivar = meshAttachment11;
                }
                // Fields 12 to 15 carry the r, g, b and a channels as separate floats.
                ivar.r = reader.ReadSingle();
                continue;
            }
            if (num == 13)
            {
                if (ivar == null)
                {
                    global::Spine.MeshAttachment meshAttachment12 = new global::Spine.MeshAttachment();
                    ProtoReader.NoteObject(meshAttachment12, reader);
                    ivar = meshAttachment12;
                }
                ivar.g = reader.ReadSingle();
                continue;
            }
            if (num == 14)
            {
                if (ivar == null)
                {
                    global::Spine.MeshAttachment meshAttachment13 = new global::Spine.MeshAttachment();
                    ProtoReader.NoteObject(meshAttachment13, reader);
                    ivar = meshAttachment13;
                }
                ivar.b = reader.ReadSingle();
                continue;
            }
            if (num == 15)
            {
                if (ivar == null)
                {
                    global::Spine.MeshAttachment meshAttachment14 = new global::Spine.MeshAttachment();
                    ProtoReader.NoteObject(meshAttachment14, reader);
                    ivar = meshAttachment14;
                }
                ivar.a = reader.ReadSingle();
                continue;
            }
            if (num == 16)
            {
                if (ivar == null)
                {
                    global::Spine.MeshAttachment meshAttachment15 = new global::Spine.MeshAttachment();
                    ProtoReader.NoteObject(meshAttachment15, reader);
                    ivar = meshAttachment15;
                }
                // The path is assigned only when ReadString yields a non-null value; otherwise the
                // previous Path stays.
                string path = reader.ReadString();
                if (path != null)
                {
                    ivar.Path = path;
                }
                continue;
            }
            if (num == 17)
            {
                if (ivar == null)
                {
                    global::Spine.MeshAttachment meshAttachment16 = new global::Spine.MeshAttachment();
                    ProtoReader.NoteObject(meshAttachment16, reader);
                    ivar = meshAttachment16;
                }
                // Field 17 is a nested message. StartSubItem bounds the reader to its length so
                // the AtlasRegion overload of Read stops at its end. The current RendererObject is
                // passed in so its values are merged rather than discarded.
                global::Spine.AtlasRegion rendererObject = ivar.RendererObject;
                global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(reader);
                global::Spine.AtlasRegion readRegion = global::SpineDataSerializer.Read(rendererObject, reader);
                ProtoReader.EndSubItem(token, reader);
                // A null result leaves the existing RendererObject as it was.
                if (readRegion != null)
                {
                    ivar.RendererObject = readRegion;
                }
                continue;
            }
            if (num == 18)
            {
                if (ivar == null)
                {
                    global::Spine.MeshAttachment meshAttachment17 = new global::Spine.MeshAttachment();
                    ProtoReader.NoteObject(meshAttachment17, reader);
                    ivar = meshAttachment17;
                }
                float regionU = reader.ReadSingle();
                ivar.RegionU = regionU;
                continue;
            }
            if (num == 19)
            {
                if (ivar == null)
                {
                    global::Spine.MeshAttachment meshAttachment18 = new global::Spine.MeshAttachment();
                    ProtoReader.NoteObject(meshAttachment18, reader);
                    ivar = meshAttachment18;
                }
                float regionV = reader.ReadSingle();
                ivar.RegionV = regionV;
                continue;
            }
            if (num == 20)
            {
                if (ivar == null)
                {
                    global::Spine.MeshAttachment meshAttachment19 = new global::Spine.MeshAttachment();
                    ProtoReader.NoteObject(meshAttachment19, reader);
                    ivar = meshAttachment19;
                }
                float regionU2 = reader.ReadSingle();
                ivar.RegionU2 = regionU2;
                continue;
            }
            if (num == 21)
            {
                if (ivar == null)
                {
                    global::Spine.MeshAttachment meshAttachment20 = new global::Spine.MeshAttachment();
                    ProtoReader.NoteObject(meshAttachment20, reader);
                    ivar = meshAttachment20;
                }
                float regionV2 = reader.ReadSingle();
                ivar.RegionV2 = regionV2;
                continue;
            }
            if (num == 22)
            {
                if (ivar == null)
                {
                    global::Spine.MeshAttachment meshAttachment21 = new global::Spine.MeshAttachment();
                    ProtoReader.NoteObject(meshAttachment21, reader);
                    ivar = meshAttachment21;
                }
                // RegionRotate is read as a varint boolean.
                bool regionRotate = reader.ReadBoolean();
                ivar.RegionRotate = regionRotate;
                continue;
            }
            if (num == 23)
            {
                if (ivar == null)
                {
                    global::Spine.MeshAttachment meshAttachment22 = new global::Spine.MeshAttachment();
                    ProtoReader.NoteObject(meshAttachment22, reader);
                    ivar = meshAttachment22;
                }
                // HullLength is a single varint int; unlike the edges array, a repeated field
                // overwrites rather than appends.
                int hullLength = reader.ReadInt32();
                ivar.HullLength = hullLength;
                continue;
            }
            if (num == 24)
            {
                if (ivar == null)
                {
                    global::Spine.MeshAttachment meshAttachment23 = new global::Spine.MeshAttachment();
                    ProtoReader.NoteObject(meshAttachment23, reader);
                    ivar = meshAttachment23;
                }
                // Field 24 uses the same packed-or-unpacked varint read as triangles and appends
                // to any Edges already set.
                int[] edges = ivar.Edges;
                List<int> values = new global::System.Collections.Generic.List<int>();
                if (reader.WireType == WireType.String)
                {
                    global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(reader);
                    while (ProtoReader.HasSubValue(WireType.Variant, reader))
                    {
                        values.Add(reader.ReadInt32());
                    }
                    ProtoReader.EndSubItem(token, reader);
                }
                else
                {
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        values.Add(reader.ReadInt32());
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                }
                int oldLength;
                if (edges != null)
                {
                    oldLength = edges.Length;
                }
                else
                {
                    oldLength = 0;
                }
                // With 6 existing edges and 2 read, Edges grows to 8 entries, old ones first.
                int[] mergedEdges = new int[oldLength + values.Count];
                if (oldLength != 0)
                {
                    edges.CopyTo(mergedEdges, 0);
                }
                values.CopyTo(mergedEdges, oldLength);
                if (mergedEdges != null)
                {
                    ivar.Edges = mergedEdges;
                }
                continue;
            }
            if (num == 25)
            {
                if (ivar == null)
                {
                    global::Spine.MeshAttachment meshAttachment24 = new global::Spine.MeshAttachment();
                    ProtoReader.NoteObject(meshAttachment24, reader);
                    ivar = meshAttachment24;
                }
                float width = reader.ReadSingle();
                ivar.Width = width;
                continue;
            }
            if (num == 26)
            {
                if (ivar == null)
                {
                    global::Spine.MeshAttachment meshAttachment25 = new global::Spine.MeshAttachment();
                    ProtoReader.NoteObject(meshAttachment25, reader);
                    ivar = meshAttachment25;
                }
                float height = reader.ReadSingle();
                ivar.Height = height;
                continue;
            }
            // An unknown field number still forces the object into existence before SkipField
            // discards the value according to its wire type. A message made only of unknown fields
            // therefore yields an empty attachment rather than null.
            if (ivar == null)
            {
                global::Spine.MeshAttachment meshAttachment26 = new global::Spine.MeshAttachment();
                ProtoReader.NoteObject(meshAttachment26, reader);
                ivar = meshAttachment26;
            }
            reader.SkipField();
        }
        // When the message has no fields at all and no instance was passed in, a default
        // attachment is created here, so the method never returns null.
        if (ivar == null)
        {
            global::Spine.MeshAttachment meshAttachment27 = new global::Spine.MeshAttachment();
            ProtoReader.NoteObject(meshAttachment27, reader);
            ivar = meshAttachment27;
        }
        return ivar;
    }

    /// <summary>
    /// Writes a BoundingBoxAttachment as a single field, its vertices as a packed float array under
    /// number 2, which the matching Read below accepts.
    /// </summary>
    private static void Write(global::Spine.BoundingBoxAttachment ent, ProtoWriter writer)
    {
        // Only the exact type is accepted. A subclass raises protobuf-net's unexpected-subtype
        // exception instead of being written as its base type.
        if (ent.GetType() != typeof(global::Spine.BoundingBoxAttachment))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Spine.BoundingBoxAttachment), ent.GetType());
        }
        float[] vertices = ent.vertices;
        // A null vertices array writes nothing, so reading leaves the target's vertices untouched.
        // An empty array still writes field 2 with a zero-length block.
        if (vertices != null)
        {
            // The String header marks a length-delimited block. StartSubItem reserves the length
            // prefix, and EndSubItem settles it once all elements are written.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            global::ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(vertices, writer);
            // Because field 2 is marked packed, the per-element WriteFieldHeader calls for field 2
            // emit no header. The block holds only raw 4-byte floats, so 3 vertices make a 12-byte
            // payload.
            ProtoWriter.SetPackedField(2, writer);
            for (int i = 0; i < vertices.Length; i++)
            {
                float vertex = vertices[i];
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
                ProtoWriter.WriteSingle(vertex, writer);
            }
            ProtoWriter.EndSubItem(token, writer);
        }
    }

    /// <summary>
    /// Reads a BoundingBoxAttachment, merging field 2 into any existing vertices and skipping every
    /// other field. Like the MeshAttachment reader, it returns ivar, or a new instance when ivar is
    /// null.
    /// </summary>
    private static global::Spine.BoundingBoxAttachment Read(global::Spine.BoundingBoxAttachment ivar, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num == 2)
            {
                if (ivar == null)
                {
                    global::Spine.BoundingBoxAttachment boundingBoxAttachment = new global::Spine.BoundingBoxAttachment();
                    ProtoReader.NoteObject(boundingBoxAttachment, reader);
                    ivar = boundingBoxAttachment;
                }
                float[] vertices = ivar.vertices;
                List<float> values = new global::System.Collections.Generic.List<float>();
                // Accepts both the packed block produced by the Write above and an unpacked run of
                // field-2 entries.
                if (reader.WireType == WireType.String)
                {
                    global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(reader);
                    while (ProtoReader.HasSubValue(WireType.Fixed32, reader))
                    {
                        values.Add(reader.ReadSingle());
                    }
                    ProtoReader.EndSubItem(token, reader);
                }
                else
                {
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        values.Add(reader.ReadSingle());
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                }
                int oldLength;
                if (vertices != null)
                {
                    oldLength = vertices.Length;
                }
                else
                {
                    oldLength = 0;
                }
                // With 8 existing floats and 4 read, the array grows to 12, old values first.
                float[] mergedVertices = new float[oldLength + values.Count];
                if (oldLength != 0)
                {
                    vertices.CopyTo(mergedVertices, 0);
                }
                values.CopyTo(mergedVertices, oldLength);
                if (mergedVertices != null)
                {
                    ivar.vertices = mergedVertices;
                }
                continue;
            }
            // Any field other than 2 is skipped, though the instance is still created first.
            if (ivar == null)
            {
                global::Spine.BoundingBoxAttachment boundingBoxAttachment2 = new global::Spine.BoundingBoxAttachment();
                ProtoReader.NoteObject(boundingBoxAttachment2, reader);
                ivar = boundingBoxAttachment2;
            }
            reader.SkipField();
        }
        // An empty message still produces a fresh, registered instance.
        if (ivar == null)
        {
            global::Spine.BoundingBoxAttachment boundingBoxAttachment3 = new global::Spine.BoundingBoxAttachment();
            ProtoReader.NoteObject(boundingBoxAttachment3, reader);
            ivar = boundingBoxAttachment3;
        }
        return ivar;
    }

    /// <summary>
    /// Writes a BoneData as fields 1 to 11 in ascending order. Zero floats and null references are
    /// left out, while both boolean flags are always written.
    /// </summary>
    private static void Write(global::Spine.BoneData ent, ProtoWriter writer)
    {
        if (ent.GetType() != typeof(global::Spine.BoneData))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Spine.BoneData), ent.GetType());
        }
        // The parent is written through the net-object helper with AsReference, so a bone that is
        // parent to several others is serialized once and later occurrences refer back to it. With
        // UseConstructor, the reader builds such instances through the constructor. The key 19 and
        // these options must match the ones Read passes to ReadNetObject.
        global::Spine.BoneData parent = ent.parent;
        if (parent != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            global::ProtoBuf.BclHelpers.WriteNetObject(parent, writer, 19, BclHelpers.NetObjectOptions.AsReference | BclHelpers.NetObjectOptions.UseConstructor);
        }
        string name = ent.name;
        if (name != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(name, writer);
        }
        float length = ent.length;
        // A value of exactly 0 is omitted. On reading, the field then keeps whatever value the
        // target object already holds, so a zero length, position, rotation or scale comes back as
        // zero only if that is also the target's starting value.
        if (length != 0f)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(length, writer);
        }
        float x = ent.x;
        if (x != 0f)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(x, writer);
        }
        float y = ent.y;
        if (y != 0f)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(y, writer);
        }
        float rotation = ent.rotation;
        if (rotation != 0f)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(rotation, writer);
        }
        float scaleX = ent.scaleX;
        if (scaleX != 0f)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(scaleX, writer);
        }
        float scaleY = ent.scaleY;
        if (scaleY != 0f)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(scaleY, writer);
        }
        bool inheritScale = ent.inheritScale;
        // The flags are written even when false, so reading this output always sets both of them,
        // whatever the target's starting values.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(inheritScale, writer);
        bool inheritRotation = ent.inheritRotation;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(inheritRotation, writer);
        // Field 11 holds the UID string; a null UID is omitted.
        string uID = ent.UID;
        if (uID != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
            ProtoWriter.WriteString(uID, writer);
        }
    }

    /// <summary>
    /// Reads a BoneData, merging into ivar or a new instance. Fields 1 to 11 mirror the Write
    /// above, and other numbers are skipped.
    /// </summary>
    private static global::Spine.BoneData Read(global::Spine.BoneData ivar, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (ivar == null)
                {
                    global::Spine.BoneData boneData = new global::Spine.BoneData();
                    ProtoReader.NoteObject(boneData, reader);
                    ivar = boneData;
                }
                // The current parent is passed to ReadNetObject with the same key and options the
                // writer used. A back-reference written for an already-seen bone then resolves to
                // that same instance instead of a copy.
                global::Spine.BoneData parent = ivar.parent;
                global::Spine.BoneData parent2 = (global::Spine.BoneData)global::ProtoBuf.BclHelpers.ReadNetObject(parent, reader, 19, typeof(global::Spine.BoneData), BclHelpers.NetObjectOptions.AsReference | BclHelpers.NetObjectOptions.UseConstructor);
                // A null result keeps the existing parent.
                if (parent2 != null)
                {
                    ivar.parent = parent2;
                }
                continue;
            }
            if (num == 2)
            {
                if (ivar == null)
                {
                    global::Spine.BoneData boneData2 = new global::Spine.BoneData();
                    ProtoReader.NoteObject(boneData2, reader);
                    ivar = boneData2;
                }
                string name = reader.ReadString();
                if (name != null)
                {
                    ivar.name = name;
                }
                continue;
            }
            if (num == 3)
            {
                if (ivar == null)
                {
                    global::Spine.BoneData boneData3 = new global::Spine.BoneData();
                    ProtoReader.NoteObject(boneData3, reader);
                    ivar = boneData3;
                }
                // Fields 3 to 8 overwrite the current value. Any field the writer omitted because
                // it was zero leaves the target's value unchanged.
                float length = reader.ReadSingle();
                ivar.length = length;
                continue;
            }
            if (num == 4)
            {
                if (ivar == null)
                {
                    global::Spine.BoneData boneData4 = new global::Spine.BoneData();
                    ProtoReader.NoteObject(boneData4, reader);
                    ivar = boneData4;
                }
                float x = reader.ReadSingle();
                ivar.x = x;
                continue;
            }
            if (num == 5)
            {
                if (ivar == null)
                {
                    global::Spine.BoneData boneData5 = new global::Spine.BoneData();
                    ProtoReader.NoteObject(boneData5, reader);
                    ivar = boneData5;
                }
                float y = reader.ReadSingle();
                ivar.y = y;
                continue;
            }
            if (num == 6)
            {
                if (ivar == null)
                {
                    global::Spine.BoneData boneData6 = new global::Spine.BoneData();
                    ProtoReader.NoteObject(boneData6, reader);
                    ivar = boneData6;
                }
                float rotation = reader.ReadSingle();
                ivar.rotation = rotation;
                continue;
            }
            if (num == 7)
            {
                if (ivar == null)
                {
                    global::Spine.BoneData boneData7 = new global::Spine.BoneData();
                    ProtoReader.NoteObject(boneData7, reader);
                    ivar = boneData7;
                }
                float scaleX = reader.ReadSingle();
                ivar.scaleX = scaleX;
                continue;
            }
            if (num == 8)
            {
                if (ivar == null)
                {
                    global::Spine.BoneData boneData8 = new global::Spine.BoneData();
                    ProtoReader.NoteObject(boneData8, reader);
                    ivar = boneData8;
                }
                float scaleY = reader.ReadSingle();
                ivar.scaleY = scaleY;
                continue;
            }
            if (num == 9)
            {
                if (ivar == null)
                {
                    global::Spine.BoneData boneData9 = new global::Spine.BoneData();
                    ProtoReader.NoteObject(boneData9, reader);
                    ivar = boneData9;
                }
                // Booleans arrive as varints; field 9 is inheritScale and field 10 is
                // inheritRotation.
                bool inheritScale = reader.ReadBoolean();
                ivar.inheritScale = inheritScale;
                continue;
            }
            if (num == 10)
            {
                if (ivar == null)
                {
                    global::Spine.BoneData boneData10 = new global::Spine.BoneData();
                    ProtoReader.NoteObject(boneData10, reader);
                    ivar = boneData10;
                }
                bool inheritRotation = reader.ReadBoolean();
                ivar.inheritRotation = inheritRotation;
                continue;
            }
            if (num == 11)
            {
                if (ivar == null)
                {
                    global::Spine.BoneData boneData11 = new global::Spine.BoneData();
                    ProtoReader.NoteObject(boneData11, reader);
                    ivar = boneData11;
                }
                // UID is replaced only by a non-null string.
                string uID = reader.ReadString();
                if (uID != null)
                {
                    ivar.UID = uID;
                }
                continue;
            }
            // Unrecognized numbers are skipped after the instance exists, so the result is never
            // null.
            if (ivar == null)
            {
                global::Spine.BoneData boneData12 = new global::Spine.BoneData();
                ProtoReader.NoteObject(boneData12, reader);
                ivar = boneData12;
            }
            reader.SkipField();
        }
        // This covers an empty message when no instance was supplied.
        if (ivar == null)
        {
            global::Spine.BoneData boneData13 = new global::Spine.BoneData();
            ProtoReader.NoteObject(boneData13, reader);
            ivar = boneData13;
        }
        return ivar;
    }

    /// <summary>
    /// Writes an Event: its EventData as a nested message under field 1, then Int, Float and String
    /// under fields 2 to 4. Each is left out when zero or null.
    /// </summary>
    private static void Write(global::Spine.Event ent, ProtoWriter writer)
    {
        if (ent.GetType() != typeof(global::Spine.Event))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Spine.Event), ent.GetType());
        }
        global::Spine.EventData data = ent.Data;
        if (data != null)
        {
            // The data is written as its own length-delimited message through the EventData
            // overload of Write, which applies its own exact-type check. StartSubItem and
            // EndSubItem provide the length prefix.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            global::ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(data, writer);
            global::SpineDataSerializer.Write(data, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        int @int = ent.Int;
        // Zero is the omitted value, so an Int of 0 and an absent field read back the same.
        if (@int != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(@int, writer);
        }
        float @float = ent.Float;
        // The comparison with 0f is exact, and negative zero also compares equal, so it is omitted
        // too.
        if (@float != 0f)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(@float, writer);
        }
        string @string = ent.String;
        if (@string != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(@string, writer);
        }
    }

    /// <summary>
    /// Reads an Event, merging into ivar or a new instance. Field 1 goes to a nested EventData
    /// read, and fields 2 to 4 overwrite Int, Float and String.
    /// </summary>
    private static global::Spine.Event Read(global::Spine.Event ivar, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (ivar == null)
                {
                    global::Spine.Event @event = new global::Spine.Event();
                    ProtoReader.NoteObject(@event, reader);
                    ivar = @event;
                }
                // The current Data is handed to the EventData reader so its fields are merged into
                // the existing object. The sub-item bounds keep that reader from consuming the
                // Event's remaining fields.
                global::Spine.EventData data = ivar.Data;
                global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(reader);
                global::Spine.EventData readData = global::SpineDataSerializer.Read(data, reader);
                ProtoReader.EndSubItem(token, reader);
                // Data is replaced only when the nested read returns an object.
                if (readData != null)
                {
                    ivar.Data = readData;
                }
                continue;
            }
            if (num == 2)
            {
                if (ivar == null)
                {
                    global::Spine.Event event2 = new global::Spine.Event();
                    ProtoReader.NoteObject(event2, reader);
                    ivar = event2;
                }
                // Scalars overwrite, and a later duplicate field wins.
                int @int = reader.ReadInt32();
                ivar.Int = @int;
                continue;
            }
            if (num == 3)
            {
                if (ivar == null)
                {
                    global::Spine.Event event3 = new global::Spine.Event();
                    ProtoReader.NoteObject(event3, reader);
                    ivar = event3;
                }
                float @float = reader.ReadSingle();
                ivar.Float = @float;
                continue;
            }
            if (num == 4)
            {
                if (ivar == null)
                {
                    global::Spine.Event event4 = new global::Spine.Event();
                    ProtoReader.NoteObject(event4, reader);
                    ivar = event4;
                }
                // String is replaced only by a non-null value.
                string @string = reader.ReadString();
                if (@string != null)
                {
                    ivar.String = @string;
                }
                continue;
            }
            // Unknown numbers are skipped, but only after the instance has been created.
            if (ivar == null)
            {
                global::Spine.Event event5 = new global::Spine.Event();
                ProtoReader.NoteObject(event5, reader);
                ivar = event5;
            }
            reader.SkipField();
        }
        // Ensures a non-null result for an empty message.
        if (ivar == null)
        {
            global::Spine.Event event6 = new global::Spine.Event();
            ProtoReader.NoteObject(event6, reader);
            ivar = event6;
        }
        return ivar;
    }

    /// <summary>
    /// Writes an EventData as fields 1 to 5 (Name, Int, Float, String and UID), skipping null
    /// strings and zero numbers. It also produces the nested field 1 of an Event.
    /// </summary>
    private static void Write(global::Spine.EventData ent, ProtoWriter writer)
    {
        if (ent.GetType() != typeof(global::Spine.EventData))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Spine.EventData), ent.GetType());
        }
        string name = ent.Name;
        if (name != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(name, writer);
        }
        int @int = ent.Int;
        // An Int of 0 is not written, so a read leaves the target's Int unchanged.
        if (@int != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(@int, writer);
        }
        float @float = ent.Float;
        if (@float != 0f)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(@float, writer);
        }
        string @string = ent.String;
        if (@string != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(@string, writer);
        }
        string uID = ent.UID;
        if (uID != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString(uID, writer);
        }
    }

    /// <summary>
    /// Reads an EventData. It is the counterpart of the Write above and the reader used for an
    /// Event's field 1; ivar may be an existing EventData to merge into.
    /// </summary>
    private static global::Spine.EventData Read(global::Spine.EventData ivar, ProtoReader reader)
    {
        int num;
        // Inside an Event, the sub-item set up by the caller ends this loop at the nested block's
        // end.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (ivar == null)
                {
                    global::Spine.EventData eventData = new global::Spine.EventData();
                    ProtoReader.NoteObject(eventData, reader);
                    ivar = eventData;
                }
                // Name, String and UID are each assigned only when the string read is non-null.
                string name = reader.ReadString();
                if (name != null)
                {
                    ivar.Name = name;
                }
                continue;
            }
            if (num == 2)
            {
                if (ivar == null)
                {
                    global::Spine.EventData eventData2 = new global::Spine.EventData();
                    ProtoReader.NoteObject(eventData2, reader);
                    ivar = eventData2;
                }
                // Int and Float overwrite the current value; an omitted zero leaves the target's
                // value as it was.
                int @int = reader.ReadInt32();
                ivar.Int = @int;
                continue;
            }
            if (num == 3)
            {
                if (ivar == null)
                {
                    global::Spine.EventData eventData3 = new global::Spine.EventData();
                    ProtoReader.NoteObject(eventData3, reader);
                    ivar = eventData3;
                }
                float @float = reader.ReadSingle();
                ivar.Float = @float;
                continue;
            }
            if (num == 4)
            {
                if (ivar == null)
                {
                    global::Spine.EventData eventData4 = new global::Spine.EventData();
                    ProtoReader.NoteObject(eventData4, reader);
                    ivar = eventData4;
                }
                string @string = reader.ReadString();
                if (@string != null)
                {
                    ivar.String = @string;
                }
                continue;
            }
            if (num == 5)
            {
                if (ivar == null)
                {
                    global::Spine.EventData eventData5 = new global::Spine.EventData();
                    ProtoReader.NoteObject(eventData5, reader);
                    ivar = eventData5;
                }
                // Field 5 carries the UID, written last by the Write above.
                string uID = reader.ReadString();
                if (uID != null)
                {
                    ivar.UID = uID;
                }
                continue;
            }
            // Unknown numbers are skipped once the instance exists.
            if (ivar == null)
            {
                global::Spine.EventData eventData6 = new global::Spine.EventData();
                ProtoReader.NoteObject(eventData6, reader);
                ivar = eventData6;
            }
            reader.SkipField();
        }
        // A zero-length nested block from an Event's field 1, read with no existing Data, ends up
        // here and still produces a non-null EventData, which then becomes the Event's Data.
        if (ivar == null)
        {
            global::Spine.EventData eventData7 = new global::Spine.EventData();
            ProtoReader.NoteObject(eventData7, reader);
            ivar = eventData7;
        }
        return ivar;
    }
}
