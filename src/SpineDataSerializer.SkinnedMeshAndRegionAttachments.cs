/*
 * Converts Spine attachment objects to and from protocol buffer data using protobuf-net's
 * low-level ProtoReader and ProtoWriter calls. Read rebuilds a SkinnedMeshAttachment by looping
 * over field headers and using the field number to pick the member to fill. Write emits a
 * RegionAttachment field by field and skips default values. Each method hands its nested
 * AtlasRegion to the class's AtlasRegion overload of Read or Write, wrapped in a sub-item. The two
 * methods use different field numbers: the skinned mesh reader handles fields 2 to 27, and the
 * region writer emits fields 10 to 30.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
#pragma warning disable     // Disable all warnings

/// <summary>
/// Proto Buf serializer
/// </summary>
public sealed partial class SpineDataSerializer : TypeModel {
	#region Read Operations
    /// <summary>
    /// Fills instance from the reader and returns it, merging into an existing object when one is
    /// passed. With null, it builds a new attachment when the first field arrives, or at the end if
    /// there are none. NoteObject registers each new object with the reader right after
    /// construction and before any of its members are set.
    /// </summary>
    private static Spine.SkinnedMeshAttachment Read(Spine.SkinnedMeshAttachment instance, ProtoReader source) {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item, which
        // ends the loop.
        while ((fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (fieldNumber) {
                case 2:
                    // Every case repeats this lazy creation, so an object exists whatever field
                    // number comes first.
                    if (instance == null) { instance = new Spine.SkinnedMeshAttachment(); ProtoReader.NoteObject(instance, source); }
                    // The existing array is kept, and the values read here are appended to it. For
                    // example, bones [1,2] followed by values 3, 4, 5 in the stream becomes
                    // [1,2,3,4,5].
                    int[] oldArr = instance.bones; 
                    List<int> newList = new List<int>();
                    // Repeated values can arrive unpacked or packed. Unpacked means one header per
                    // value, with a wire type other than String. Packed means one length-delimited
                    // block with the String wire type. This branch handles the unpacked form.
                    if (source.WireType != WireType.String) {
                        // The current header's value is read first. TryReadFieldHeader then
                        // consumes the next header only if it carries the same field number f, so
                        // a run of consecutive repeats is collected in one pass.
                        int f = source.FieldNumber; do {
                            newList.Add(source.ReadInt32());
                        } while (source.TryReadFieldHeader(f));
                    }
                    else {
                        // For the packed form, StartSubItem confines reading to the block's
                        // length, and HasSubValue yields varint values until the block is used up.
                        SubItemToken tok = ProtoReader.StartSubItem(source);
                        while (ProtoReader.HasSubValue(WireType.Variant, source))
                            newList.Add(source.ReadInt32());
                        ProtoReader.EndSubItem(tok, source);
                    }
                    {
                        // A null old array counts as length 0. With old [1,2] and two new values,
                        // the new array has length 4, with the old values at 0 to 1 and the new
                        // ones at 2 to 3.
                        int cLen = oldArr == null ? 0 : oldArr.Length;
                        int[] newArr = new int[cLen + newList.Count];
                        if (cLen != 0) oldArr.CopyTo(newArr, 0);
                        newList.CopyTo(newArr, cLen); oldArr = newArr;
                    } if (oldArr != null) instance.bones = oldArr;
                    continue;
                case 3:
                    if (instance == null) { instance = new Spine.SkinnedMeshAttachment(); ProtoReader.NoteObject(instance, source); }
                    // Weights follow the same append pattern as bones, but the values are floats.
                    float[] oldArr1 = instance.weights; 
                    List<float> newList1 = new List<float>();
                    if (source.WireType != WireType.String) {
                        int f = source.FieldNumber; do {
                            newList1.Add(source.ReadSingle());
                        } while (source.TryReadFieldHeader(f));
                    }
                    else {
                        SubItemToken tok = ProtoReader.StartSubItem(source);
                        // Packed floats are read as Fixed32 because each single takes four bytes,
                        // unlike the varint integer arrays.
                        while (ProtoReader.HasSubValue(WireType.Fixed32, source))
                            newList1.Add(source.ReadSingle());
                        ProtoReader.EndSubItem(tok, source);
                    }
                    {
                        int cLen = oldArr1 == null ? 0 : oldArr1.Length;
                        float[] newArr = new float[cLen + newList1.Count];
                        if (cLen != 0) oldArr1.CopyTo(newArr, 0);
                        newList1.CopyTo(newArr, cLen); oldArr1 = newArr;
                    } if (oldArr1 != null) instance.weights = oldArr1;
                    continue;
                case 4:
                    if (instance == null) { instance = new Spine.SkinnedMeshAttachment(); ProtoReader.NoteObject(instance, source); }
                    // UVs use the same float append pattern, at field 4.
                    float[] oldArr2 = instance.uvs; 
                    List<float> newList2 = new List<float>();
                    if (source.WireType != WireType.String) {
                        int f = source.FieldNumber; do {
                            newList2.Add(source.ReadSingle());
                        } while (source.TryReadFieldHeader(f));
                    }
                    else {
                        SubItemToken tok = ProtoReader.StartSubItem(source);
                        while (ProtoReader.HasSubValue(WireType.Fixed32, source))
                            newList2.Add(source.ReadSingle());
                        ProtoReader.EndSubItem(tok, source);
                    }
                    {
                        int cLen = oldArr2 == null ? 0 : oldArr2.Length;
                        float[] newArr = new float[cLen + newList2.Count];
                        if (cLen != 0) oldArr2.CopyTo(newArr, 0);
                        newList2.CopyTo(newArr, cLen); oldArr2 = newArr;
                    } if (oldArr2 != null) instance.uvs = oldArr2;
                    continue;
                case 5:
                    if (instance == null) { instance = new Spine.SkinnedMeshAttachment(); ProtoReader.NoteObject(instance, source); }
                    // Region UVs use the same float append pattern, at field 5.
                    float[] oldArr3 = instance.regionUVs; 
                    List<float> newList3 = new List<float>();
                    if (source.WireType != WireType.String) {
                        int f = source.FieldNumber; do {
                            newList3.Add(source.ReadSingle());
                        } while (source.TryReadFieldHeader(f));
                    }
                    else {
                        SubItemToken tok = ProtoReader.StartSubItem(source);
                        while (ProtoReader.HasSubValue(WireType.Fixed32, source))
                            newList3.Add(source.ReadSingle());
                        ProtoReader.EndSubItem(tok, source);
                    }
                    {
                        int cLen = oldArr3 == null ? 0 : oldArr3.Length;
                        float[] newArr = new float[cLen + newList3.Count];
                        if (cLen != 0) oldArr3.CopyTo(newArr, 0);
                        newList3.CopyTo(newArr, cLen); oldArr3 = newArr;
                    } if (oldArr3 != null) instance.regionUVs = oldArr3;
                    continue;
                case 6:
                    if (instance == null) { instance = new Spine.SkinnedMeshAttachment(); ProtoReader.NoteObject(instance, source); }
                    // Triangle indices use the same integer append pattern as bones, at field 6.
                    int[] oldArr4 = instance.triangles; 
                    List<int> newList4 = new List<int>();
                    if (source.WireType != WireType.String) {
                        int f = source.FieldNumber; do {
                            newList4.Add(source.ReadInt32());
                        } while (source.TryReadFieldHeader(f));
                    }
                    else {
                        SubItemToken tok = ProtoReader.StartSubItem(source);
                        while (ProtoReader.HasSubValue(WireType.Variant, source))
                            newList4.Add(source.ReadInt32());
                        ProtoReader.EndSubItem(tok, source);
                    }
                    {
                        int cLen = oldArr4 == null ? 0 : oldArr4.Length;
                        int[] newArr = new int[cLen + newList4.Count];
                        if (cLen != 0) oldArr4.CopyTo(newArr, 0);
                        newList4.CopyTo(newArr, cLen); oldArr4 = newArr;
                    } if (oldArr4 != null) instance.triangles = oldArr4;
                    continue;
                case 7:
                    if (instance == null) { instance = new Spine.SkinnedMeshAttachment(); ProtoReader.NoteObject(instance, source); }
                    // Scalar fields simply overwrite the member. If a field number appears more
                    // than once, the last value read wins.
                    instance.regionOffsetX = source.ReadSingle();
                    continue;
                case 8:
                    if (instance == null) { instance = new Spine.SkinnedMeshAttachment(); ProtoReader.NoteObject(instance, source); }
                    instance.regionOffsetY = source.ReadSingle();
                    continue;
                case 9:
                    if (instance == null) { instance = new Spine.SkinnedMeshAttachment(); ProtoReader.NoteObject(instance, source); }
                    instance.regionWidth = source.ReadSingle();
                    continue;
                case 10:
                    if (instance == null) { instance = new Spine.SkinnedMeshAttachment(); ProtoReader.NoteObject(instance, source); }
                    instance.regionHeight = source.ReadSingle();
                    continue;
                case 11:
                    if (instance == null) { instance = new Spine.SkinnedMeshAttachment(); ProtoReader.NoteObject(instance, source); }
                    instance.regionOriginalWidth = source.ReadSingle();
                    continue;
                case 12:
                    if (instance == null) { instance = new Spine.SkinnedMeshAttachment(); ProtoReader.NoteObject(instance, source); }
                    instance.regionOriginalHeight = source.ReadSingle();
                    continue;
                case 13:
                    if (instance == null) { instance = new Spine.SkinnedMeshAttachment(); ProtoReader.NoteObject(instance, source); }
                    // Color channels r, g, b and a are fields 13 to 16 and are read the same way
                    // as the other floats.
                    instance.r = source.ReadSingle();
                    continue;
                case 14:
                    if (instance == null) { instance = new Spine.SkinnedMeshAttachment(); ProtoReader.NoteObject(instance, source); }
                    instance.g = source.ReadSingle();
                    continue;
                case 15:
                    if (instance == null) { instance = new Spine.SkinnedMeshAttachment(); ProtoReader.NoteObject(instance, source); }
                    instance.b = source.ReadSingle();
                    continue;
                case 16:
                    if (instance == null) { instance = new Spine.SkinnedMeshAttachment(); ProtoReader.NoteObject(instance, source); }
                    instance.a = source.ReadSingle();
                    continue;
                case 17:
                    if (instance == null) { instance = new Spine.SkinnedMeshAttachment(); ProtoReader.NoteObject(instance, source); }
                    // If ReadString gives null, Path keeps its current value.
                    string path = source.ReadString();
                    if (path != null) instance.Path = path;
                    continue;
                case 18:
                    if (instance == null) { instance = new Spine.SkinnedMeshAttachment(); ProtoReader.NoteObject(instance, source); }
                    // The nested region is length-delimited. StartSubItem limits the reader to its
                    // bytes, and EndSubItem must follow to restore the outer position. The current
                    // RendererObject is passed in so the nested data merges into it.
                    Spine.AtlasRegion oldRegion = instance.RendererObject; SubItemToken tok1 = ProtoReader.StartSubItem(source);
                    Spine.AtlasRegion region = Read(oldRegion, source); ProtoReader.EndSubItem(tok1, source);
                    // A null result leaves RendererObject unchanged.
                    if (region != null) instance.RendererObject = region;
                    continue;
                case 19:
                    if (instance == null) { instance = new Spine.SkinnedMeshAttachment(); ProtoReader.NoteObject(instance, source); }
                    instance.RegionU = source.ReadSingle();
                    continue;
                case 20:
                    if (instance == null) { instance = new Spine.SkinnedMeshAttachment(); ProtoReader.NoteObject(instance, source); }
                    instance.RegionV = source.ReadSingle();
                    continue;
                case 21:
                    if (instance == null) { instance = new Spine.SkinnedMeshAttachment(); ProtoReader.NoteObject(instance, source); }
                    instance.RegionU2 = source.ReadSingle();
                    continue;
                case 22:
                    if (instance == null) { instance = new Spine.SkinnedMeshAttachment(); ProtoReader.NoteObject(instance, source); }
                    instance.RegionV2 = source.ReadSingle();
                    continue;
                case 23:
                    if (instance == null) { instance = new Spine.SkinnedMeshAttachment(); ProtoReader.NoteObject(instance, source); }
                    // RegionRotate is stored as a boolean varint.
                    instance.RegionRotate = source.ReadBoolean();
                    continue;
                case 24:
                    if (instance == null) { instance = new Spine.SkinnedMeshAttachment(); ProtoReader.NoteObject(instance, source); }
                    // HullLength is read as a 32-bit integer, unlike the float members around it.
                    instance.HullLength = source.ReadInt32();
                    continue;
                case 25:
                    if (instance == null) { instance = new Spine.SkinnedMeshAttachment(); ProtoReader.NoteObject(instance, source); }
                    // Edges uses the same integer append pattern as bones, at field 25.
                    int[] oldArr5 = instance.Edges; 
                    List<int> newList5 = new List<int>();
                    if (source.WireType != WireType.String) {
                        int f = source.FieldNumber; do {
                            newList5.Add(source.ReadInt32());
                        } while (source.TryReadFieldHeader(f));
                    }
                    else {
                        SubItemToken tok = ProtoReader.StartSubItem(source);
                        while (ProtoReader.HasSubValue(WireType.Variant, source))
                            newList5.Add(source.ReadInt32());
                        ProtoReader.EndSubItem(tok, source);
                    }
                    {
                        int cLen = oldArr5 == null ? 0 : oldArr5.Length;
                        int[] newArr = new int[cLen + newList5.Count];
                        if (cLen != 0) oldArr5.CopyTo(newArr, 0);
                        newList5.CopyTo(newArr, cLen); oldArr5 = newArr;
                    } if (oldArr5 != null) instance.Edges = oldArr5;
                    continue;
                case 26:
                    if (instance == null) { instance = new Spine.SkinnedMeshAttachment(); ProtoReader.NoteObject(instance, source); }
                    // Width and Height at fields 26 and 27 are the last numbers this reader maps.
                    // Anything higher reaches the default case.
                    instance.Width = source.ReadSingle();
                    continue;
                case 27:
                    if (instance == null) { instance = new Spine.SkinnedMeshAttachment(); ProtoReader.NoteObject(instance, source); }
                    instance.Height = source.ReadSingle();
                    continue;
                default:
                    // Unmapped field numbers, such as 1 or anything above 27, are skipped. Data
                    // carrying extra fields can still be read, and an object is created even if
                    // only unknown fields appear.
                    if (instance == null) { instance = new Spine.SkinnedMeshAttachment(); ProtoReader.NoteObject(instance, source); }
                    source.SkipField();
                    continue;
            }
        } if (instance == null) { instance = new Spine.SkinnedMeshAttachment(); ProtoReader.NoteObject(instance, source); }
        return instance;
    }
	#endregion

	
	#region Write Operations
    /// <summary>
    /// Serializes a RegionAttachment's members to dest. No start or end markers are written here;
    /// the caller supplies any enclosing header or sub-item, as Write does for its own nested
    /// region. Floats equal to zero are omitted, so a reader leaves such members at their default.
    /// </summary>
    private static void Write(Spine.RegionAttachment instance, ProtoWriter dest) {
        // Only the exact type is accepted. An instance of a derived class makes
        // ThrowUnexpectedSubtype throw before anything is written.
        if (instance.GetType() != typeof(Spine.RegionAttachment)) TypeModel.ThrowUnexpectedSubtype(typeof(Spine.RegionAttachment), instance.GetType());
        float val = instance.x;
        // The comparison with default(float) skips both 0 and -0, because they compare equal. NaN
        // compares unequal to zero, so it is written.
        if (val != default(float)) {
            // Each float is written as a four-byte Fixed32 value under its own header, with field
            // numbers counting up from 10 for x.
            ProtoWriter.WriteFieldHeader(10, WireType.Fixed32, dest); ProtoWriter.WriteSingle(val, dest);
        }
        float val1 = instance.y;
        if (val1 != default(float)) {
            ProtoWriter.WriteFieldHeader(11, WireType.Fixed32, dest); ProtoWriter.WriteSingle(val1, dest);
        }
        float val2 = instance.rotation;
        if (val2 != default(float)) {
            ProtoWriter.WriteFieldHeader(12, WireType.Fixed32, dest); ProtoWriter.WriteSingle(val2, dest);
        }
        float val3 = instance.scaleX;
        if (val3 != default(float)) {
            ProtoWriter.WriteFieldHeader(13, WireType.Fixed32, dest); ProtoWriter.WriteSingle(val3, dest);
        }
        float val4 = instance.scaleY;
        if (val4 != default(float)) {
            ProtoWriter.WriteFieldHeader(14, WireType.Fixed32, dest); ProtoWriter.WriteSingle(val4, dest);
        }
        float val5 = instance.width;
        if (val5 != default(float)) {
            ProtoWriter.WriteFieldHeader(15, WireType.Fixed32, dest); ProtoWriter.WriteSingle(val5, dest);
        }
        float val6 = instance.height;
        if (val6 != default(float)) {
            ProtoWriter.WriteFieldHeader(16, WireType.Fixed32, dest); ProtoWriter.WriteSingle(val6, dest);
        }
        float val7 = instance.regionOffsetX;
        if (val7 != default(float)) {
            ProtoWriter.WriteFieldHeader(17, WireType.Fixed32, dest); ProtoWriter.WriteSingle(val7, dest);
        }
        float val8 = instance.regionOffsetY;
        if (val8 != default(float)) {
            ProtoWriter.WriteFieldHeader(18, WireType.Fixed32, dest); ProtoWriter.WriteSingle(val8, dest);
        }
        float val9 = instance.regionWidth;
        if (val9 != default(float)) {
            ProtoWriter.WriteFieldHeader(19, WireType.Fixed32, dest); ProtoWriter.WriteSingle(val9, dest);
        }
        float val10 = instance.regionHeight;
        if (val10 != default(float)) {
            ProtoWriter.WriteFieldHeader(20, WireType.Fixed32, dest); ProtoWriter.WriteSingle(val10, dest);
        }
        float val11 = instance.regionOriginalWidth;
        if (val11 != default(float)) {
            ProtoWriter.WriteFieldHeader(21, WireType.Fixed32, dest); ProtoWriter.WriteSingle(val11, dest);
        }
        float val12 = instance.regionOriginalHeight;
        if (val12 != default(float)) {
            ProtoWriter.WriteFieldHeader(22, WireType.Fixed32, dest); ProtoWriter.WriteSingle(val12, dest);
        }
        // The offset array is written packed. A String-typed header opens a length-delimited
        // block, and SetPackedField(23) makes the writer drop the per-value headers inside it. A
        // null array writes nothing, while an empty array writes a zero-length block.
        float[] offset = instance.offset;
        if (offset != null) {
            ProtoWriter.WriteFieldHeader(23, WireType.String, dest);
            SubItemToken token1 = ProtoWriter.StartSubItem(offset, dest);
            ProtoWriter.SetPackedField(23, dest);
            for (int i = 0; i < offset.Length; i++) {
                float value = offset[i];
                // WriteFieldHeader is still called for each element, but because the field is
                // marked packed it adds no bytes, and only the four-byte value goes into the
                // block.
                ProtoWriter.WriteFieldHeader(23, WireType.Fixed32, dest); ProtoWriter.WriteSingle(value, dest);
            } ProtoWriter.EndSubItem(token1, dest);
        }
        // UVs are written with the same packed layout, under field 24.
        float[] uvs = instance.uvs;
        if (uvs != null) {
            ProtoWriter.WriteFieldHeader(24, WireType.String, dest);
            SubItemToken token2 = ProtoWriter.StartSubItem(uvs, dest);
            ProtoWriter.SetPackedField(24, dest);
            for (int i = 0; i < uvs.Length; i++) {
                float uv = uvs[i];
                ProtoWriter.WriteFieldHeader(24, WireType.Fixed32, dest); ProtoWriter.WriteSingle(uv, dest);
            } ProtoWriter.EndSubItem(token2, dest);
        }
        // Color channels r, g, b and a are fields 25 to 28. A channel of exactly 0 is omitted like
        // any other zero float.
        float val13 = instance.r;
        if (val13 != default(float)) {
            ProtoWriter.WriteFieldHeader(25, WireType.Fixed32, dest); ProtoWriter.WriteSingle(val13, dest);
        }
        float val14 = instance.g;
        if (val14 != default(float)) {
            ProtoWriter.WriteFieldHeader(26, WireType.Fixed32, dest); ProtoWriter.WriteSingle(val14, dest);
        }
        float val15 = instance.b;
        if (val15 != default(float)) {
            ProtoWriter.WriteFieldHeader(27, WireType.Fixed32, dest); ProtoWriter.WriteSingle(val15, dest);
        }
        float val16 = instance.a;
        if (val16 != default(float)) {
            ProtoWriter.WriteFieldHeader(28, WireType.Fixed32, dest); ProtoWriter.WriteSingle(val16, dest);
        }
        // Path is written only when non-null. An empty string is still written as a zero-length
        // string.
        string val17 = instance.Path;
        if (val17 != null) {
            ProtoWriter.WriteFieldHeader(29, WireType.String, dest); ProtoWriter.WriteString(val17, dest);
        }
        // The region is written as an embedded message at field 30. Its contents are produced by
        // the AtlasRegion overload of Write between StartSubItem and EndSubItem, and EndSubItem
        // completes the block's length prefix.
        Spine.AtlasRegion val18 = instance.RendererObject;
        if (val18 != null) {
            ProtoWriter.WriteFieldHeader(30, WireType.String, dest);
            SubItemToken token3 = ProtoWriter.StartSubItem(val18, dest);
            Write(val18, dest);
            ProtoWriter.EndSubItem(token3, dest);
        }
    }
	#endregion

}
