/*
 * Reads Spine ColorTimeline, AtlasPage and AtlasRegion objects from a protobuf stream, and writes
 * AtlasPage and AtlasRegion back, as overloads on a protobuf-net TypeModel. Each Read loops over
 * field headers, dispatches on the field number, creates the target lazily and skips numbers it
 * does not know. Each Write first rejects subclasses, then emits only fields that differ from a
 * default: null, zero, false, or a baseline enum member. AtlasRegion embeds its AtlasPage as a
 * length-delimited sub-message through the AtlasPage overloads, and repeated arrays are appended
 * to what the target already holds.
 */
using Spine;
using ProtoBuf.Meta;

public sealed partial class SpineDataSerializer : TypeModel
{
    /// <summary>
    /// Fills obj from the reader, or builds a new ColorTimeline when obj is null, and returns the
    /// instance it used. A caller passing an existing object gets the same reference back, with
    /// only the fields present in the stream changed.
    /// </summary>
    private static global::Spine.ColorTimeline Read(global::Spine.ColorTimeline obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // ReadFieldHeader yields 0 once the current message or sub-item has no more fields, and
        // that ends the loop. Any positive number is dispatched below, so the same field may
        // arrive several times and is handled each time.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    // The object is created on the first field seen and handed to NoteObject, so
                    // the reader knows the new instance before any more of it is read. Every case
                    // repeats this check because field order in the stream is not fixed.
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Spine.ColorTimeline(), reader);
                    // A repeated field 1 simply overwrites slotIndex, so the last value in the
                    // stream wins.
                    obj.slotIndex = reader.ReadInt32();
                    break;
                case 2:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Spine.ColorTimeline(), reader);
                    // The current frames are kept so that the values read now are appended after
                    // them rather than replacing them.
                    float[] oldFrames = obj.frames;
                    System.Collections.Generic.List<float> values = new System.Collections.Generic.List<float>();
                    // Field 2 may arrive unpacked, as one Fixed32 field per float, or packed, as a
                    // single length-delimited block (WireType.String) of raw floats. Both forms
                    // are accepted and fill the same list.
                    if (reader.WireType != global::ProtoBuf.WireType.String)
                    {
                        // The field number is remembered so that TryReadFieldHeader consumes the
                        // next header only when it repeats this same field. A different field
                        // stops the loop and is left for the outer while to read.
                        int field = reader.FieldNumber;
                        do
                        {
                            values.Add(reader.ReadSingle());
                        } while (reader.TryReadFieldHeader(field));
                    }
                    else
                    {
                        // StartSubItem limits the reader to the block's length, and HasSubValue
                        // reports whether more Fixed32 values remain inside it. EndSubItem must
                        // follow with the same token so the reader returns to the enclosing
                        // message.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Fixed32, reader))
                            values.Add(reader.ReadSingle());
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    // oldLength is 0 both for a null frames array and for an empty one, and in
                    // either case the copy below is skipped.
                    int oldLength;
                    if (oldFrames == null) oldLength = 0;
                    else oldLength = oldFrames.Length;
                    // Worked example: frames already holds [0.5, 1] and the stream carries three
                    // floats a, b, c, so merged gets length 5 and ends as [0.5, 1, a, b, c]. With
                    // frames null, merged holds just the new values.
                    float[] merged = new float[oldLength + values.Count];
                    if (oldLength != 0) oldFrames.CopyTo(merged, 0);
                    values.CopyTo(merged, oldLength);
                    // merged is never null here, so frames is always replaced by the merged
                    // array when field 2 appears.
                    if (merged != null) obj.frames = merged;
                    break;
                // Unknown field numbers still create the object. SkipField then discards the value
                // according to its wire type, so reading can continue with the next header.
                default:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Spine.ColorTimeline(), reader);
                    reader.SkipField();
                    break;
            }
        // An empty message never enters a case, so the instance is created here, and this Read
        // therefore never returns null.
        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Spine.ColorTimeline(), reader);
        return obj;
    }
    /// <summary>
    /// Writes an AtlasPage's fields 1 to 9 to the writer. The caller is responsible for any
    /// enclosing field header and sub-item, as the AtlasRegion Write does.
    /// </summary>
    private static void Write(global::Spine.AtlasPage obj, global::ProtoBuf.ProtoWriter writer)
    {
        // Only the exact AtlasPage type is accepted. A derived instance makes
        // ThrowUnexpectedSubtype throw before anything is written, because this routine would emit
        // only the base fields.
        if (obj.GetType() != typeof(global::Spine.AtlasPage))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Spine.AtlasPage), obj.GetType());
        // A null name is not written at all, so on reading, the name keeps the target's existing
        // value.
        string objName = obj.name;
        if (objName != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(objName, writer);
        }
        global::Spine.Format objFormat = obj.format;
        // Alpha is the baseline for format: a page whose format is Alpha writes no field 2, and
        // reading such a page leaves format at whatever the target already holds.
        if (objFormat != global::Spine.Format.Alpha)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            // Each member is written as its own integer value, which Read maps back through the
            // matching switch. A value outside the listed members reaches the default branch and
            // ThrowEnumException, so no undefined number is put on the wire.
            switch (objFormat)
            {
                case global::Spine.Format.Alpha:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)(Format.Alpha), writer);
                    break;
                case global::Spine.Format.Intensity:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)(Format.Intensity), writer);
                    break;
                case global::Spine.Format.LuminanceAlpha:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)(Format.LuminanceAlpha), writer);
                    break;
                case global::Spine.Format.RGB565:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)(Format.RGB565), writer);
                    break;
                case global::Spine.Format.RGBA4444:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)(Format.RGBA4444), writer);
                    break;
                case global::Spine.Format.RGB888:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)(Format.RGB888), writer);
                    break;
                case global::Spine.Format.RGBA8888:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)(Format.RGBA8888), writer);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, objFormat);
                    break;
            }
        }
        // minFilter uses Nearest as its baseline and is written as field 3 only when it differs.
        // magFilter in field 4 follows the same rule with the same member list.
        global::Spine.TextureFilter objMinFilter = obj.minFilter;
        if (objMinFilter != global::Spine.TextureFilter.Nearest)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            switch (objMinFilter)
            {
                case global::Spine.TextureFilter.Nearest:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)(TextureFilter.Nearest), writer);
                    break;
                case global::Spine.TextureFilter.Linear:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)(TextureFilter.Linear), writer);
                    break;
                case global::Spine.TextureFilter.MipMap:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)(TextureFilter.MipMap), writer);
                    break;
                case global::Spine.TextureFilter.MipMapNearestNearest:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)(TextureFilter.MipMapNearestNearest), writer);
                    break;
                case global::Spine.TextureFilter.MipMapLinearNearest:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)(TextureFilter.MipMapLinearNearest), writer);
                    break;
                case global::Spine.TextureFilter.MipMapNearestLinear:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)(TextureFilter.MipMapNearestLinear), writer);
                    break;
                case global::Spine.TextureFilter.MipMapLinearLinear:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)(TextureFilter.MipMapLinearLinear), writer);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, objMinFilter);
                    break;
            }
        }
        global::Spine.TextureFilter objMagFilter = obj.magFilter;
        if (objMagFilter != global::Spine.TextureFilter.Nearest)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            switch (objMagFilter)
            {
                case global::Spine.TextureFilter.Nearest:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)(TextureFilter.Nearest), writer);
                    break;
                case global::Spine.TextureFilter.Linear:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)(TextureFilter.Linear), writer);
                    break;
                case global::Spine.TextureFilter.MipMap:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)(TextureFilter.MipMap), writer);
                    break;
                case global::Spine.TextureFilter.MipMapNearestNearest:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)(TextureFilter.MipMapNearestNearest), writer);
                    break;
                case global::Spine.TextureFilter.MipMapLinearNearest:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)(TextureFilter.MipMapLinearNearest), writer);
                    break;
                case global::Spine.TextureFilter.MipMapNearestLinear:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)(TextureFilter.MipMapNearestLinear), writer);
                    break;
                case global::Spine.TextureFilter.MipMapLinearLinear:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)(TextureFilter.MipMapLinearLinear), writer);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, objMagFilter);
                    break;
            }
        }
        global::Spine.TextureWrap objUWrap = obj.uWrap;
        // For both wrap fields, MirroredRepeat is the omitted baseline, and only the three listed
        // TextureWrap members can be written. Any other value throws in the default branch.
        if (objUWrap != global::Spine.TextureWrap.MirroredRepeat)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            switch (objUWrap)
            {
                case global::Spine.TextureWrap.MirroredRepeat:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)(TextureWrap.MirroredRepeat), writer);
                    break;
                case global::Spine.TextureWrap.ClampToEdge:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)(TextureWrap.ClampToEdge), writer);
                    break;
                case global::Spine.TextureWrap.Repeat:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)(TextureWrap.Repeat), writer);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, objUWrap);
                    break;
            }
        }
        global::Spine.TextureWrap objVWrap = obj.vWrap;
        if (objVWrap != global::Spine.TextureWrap.MirroredRepeat)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            switch (objVWrap)
            {
                case global::Spine.TextureWrap.MirroredRepeat:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)(TextureWrap.MirroredRepeat), writer);
                    break;
                case global::Spine.TextureWrap.ClampToEdge:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)(TextureWrap.ClampToEdge), writer);
                    break;
                case global::Spine.TextureWrap.Repeat:
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)(TextureWrap.Repeat), writer);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, objVWrap);
                    break;
            }
        }
        // materialName is field 7 and, like name, is omitted when null.
        string objMaterialName = obj.materialName;
        if (objMaterialName != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(objMaterialName, writer);
        }
        // Width and height are omitted when 0. Reading then leaves the target's existing width or
        // height untouched instead of setting it to 0.
        int objWidth = obj.width;
        if (objWidth != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(objWidth, writer);
        }
        int objHeight = obj.height;
        if (objHeight != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(objHeight, writer);
        }
    }
    /// <summary>
    /// Reads fields 1 to 9 into obj, creating an AtlasPage when obj is null. AtlasRegion's Read
    /// calls this inside a sub-item and passes the region's current page, so an existing page is
    /// updated in place.
    /// </summary>
    private static global::Spine.AtlasPage Read(global::Spine.AtlasPage obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // This is the same header loop as in the ColorTimeline reader. When it is called for a
        // region's field 1, it stops at the end of the page sub-message rather than at the end of
        // the stream.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Spine.AtlasPage(), reader);
                    // name keeps its old value unless field 1 supplies a string.
                    string name = reader.ReadString();
                    if (name != null) obj.name = name;
                    break;
                case 2:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Spine.AtlasPage(), reader);
                    // The integer is matched against each Format member's value. Anything else
                    // goes to ThrowEnumException, so an unrecognised number stops the read with an
                    // exception instead of storing an undefined enum value.
                    int formatValue = reader.ReadInt32();
                    switch (formatValue)
                    {
                        case (int)(Format.Alpha):
                            obj.format = Format.Alpha;
                            break;
                        case (int)(Format.Intensity):
                            obj.format = Format.Intensity;
                            break;
                        case (int)(Format.LuminanceAlpha):
                            obj.format = Format.LuminanceAlpha;
                            break;
                        case (int)(Format.RGB565):
                            obj.format = Format.RGB565;
                            break;
                        case (int)(Format.RGBA4444):
                            obj.format = Format.RGBA4444;
                            break;
                        case (int)(Format.RGB888):
                            obj.format = Format.RGB888;
                            break;
                        case (int)(Format.RGBA8888):
                            obj.format = Format.RGBA8888;
                            break;
                        default:
                            reader.ThrowEnumException(typeof(global::Spine.Format), formatValue);
                            break;
                    }
                    break;
                case 3:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Spine.AtlasPage(), reader);
                    // minFilter, and magFilter in field 4, accept the same seven TextureFilter
                    // members and reject every other number the same way.
                    int minFilterValue = reader.ReadInt32();
                    switch (minFilterValue)
                    {
                        case (int)(TextureFilter.Nearest):
                            obj.minFilter = TextureFilter.Nearest;
                            break;
                        case (int)(TextureFilter.Linear):
                            obj.minFilter = TextureFilter.Linear;
                            break;
                        case (int)(TextureFilter.MipMap):
                            obj.minFilter = TextureFilter.MipMap;
                            break;
                        case (int)(TextureFilter.MipMapNearestNearest):
                            obj.minFilter = TextureFilter.MipMapNearestNearest;
                            break;
                        case (int)(TextureFilter.MipMapLinearNearest):
                            obj.minFilter = TextureFilter.MipMapLinearNearest;
                            break;
                        case (int)(TextureFilter.MipMapNearestLinear):
                            obj.minFilter = TextureFilter.MipMapNearestLinear;
                            break;
                        case (int)(TextureFilter.MipMapLinearLinear):
                            obj.minFilter = TextureFilter.MipMapLinearLinear;
                            break;
                        default:
                            reader.ThrowEnumException(typeof(global::Spine.TextureFilter), minFilterValue);
                            break;
                    }
                    break;
                case 4:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Spine.AtlasPage(), reader);
                    int magFilterValue = reader.ReadInt32();
                    switch (magFilterValue)
                    {
                        case (int)(TextureFilter.Nearest):
                            obj.magFilter = TextureFilter.Nearest;
                            break;
                        case (int)(TextureFilter.Linear):
                            obj.magFilter = TextureFilter.Linear;
                            break;
                        case (int)(TextureFilter.MipMap):
                            obj.magFilter = TextureFilter.MipMap;
                            break;
                        case (int)(TextureFilter.MipMapNearestNearest):
                            obj.magFilter = TextureFilter.MipMapNearestNearest;
                            break;
                        case (int)(TextureFilter.MipMapLinearNearest):
                            obj.magFilter = TextureFilter.MipMapLinearNearest;
                            break;
                        case (int)(TextureFilter.MipMapNearestLinear):
                            obj.magFilter = TextureFilter.MipMapNearestLinear;
                            break;
                        case (int)(TextureFilter.MipMapLinearLinear):
                            obj.magFilter = TextureFilter.MipMapLinearLinear;
                            break;
                        default:
                            reader.ThrowEnumException(typeof(global::Spine.TextureFilter), magFilterValue);
                            break;
                    }
                    break;
                case 5:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Spine.AtlasPage(), reader);
                    // Both wrap fields, u in field 5 and v in field 6, accept only MirroredRepeat,
                    // ClampToEdge and Repeat.
                    int uWrapValue = reader.ReadInt32();
                    switch (uWrapValue)
                    {
                        case (int)(TextureWrap.MirroredRepeat):
                            obj.uWrap = TextureWrap.MirroredRepeat;
                            break;
                        case (int)(TextureWrap.ClampToEdge):
                            obj.uWrap = TextureWrap.ClampToEdge;
                            break;
                        case (int)(TextureWrap.Repeat):
                            obj.uWrap = TextureWrap.Repeat;
                            break;
                        default:
                            reader.ThrowEnumException(typeof(global::Spine.TextureWrap), uWrapValue);
                            break;
                    }
                    break;
                case 6:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Spine.AtlasPage(), reader);
                    int vWrapValue = reader.ReadInt32();
                    switch (vWrapValue)
                    {
                        case (int)(TextureWrap.MirroredRepeat):
                            obj.vWrap = TextureWrap.MirroredRepeat;
                            break;
                        case (int)(TextureWrap.ClampToEdge):
                            obj.vWrap = TextureWrap.ClampToEdge;
                            break;
                        case (int)(TextureWrap.Repeat):
                            obj.vWrap = TextureWrap.Repeat;
                            break;
                        default:
                            reader.ThrowEnumException(typeof(global::Spine.TextureWrap), vWrapValue);
                            break;
                    }
                    break;
                case 7:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Spine.AtlasPage(), reader);
                    string materialName = reader.ReadString();
                    if (materialName != null) obj.materialName = materialName;
                    break;
                case 8:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Spine.AtlasPage(), reader);
                    // Width and height are stored exactly as read, including 0 or negative values,
                    // with no range check.
                    obj.width = reader.ReadInt32();
                    break;
                case 9:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Spine.AtlasPage(), reader);
                    obj.height = reader.ReadInt32();
                    break;
                default:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Spine.AtlasPage(), reader);
                    reader.SkipField();
                    break;
            }
        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Spine.AtlasPage(), reader);
        return obj;
    }
    /// <summary>
    /// Writes an AtlasRegion: its page nested as field 1, then scalar fields 2 to 12 and 14 to 17,
    /// then the split and pad arrays as fields 18 and 19. No field 13 is written.
    /// </summary>
    private static void Write(global::Spine.AtlasRegion obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::Spine.AtlasRegion))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Spine.AtlasRegion), obj.GetType());
        // The page is written as a length-delimited sub-message. StartSubItem opens it, the
        // AtlasPage Write fills the body, and EndSubItem closes it with the same token. A null
        // page writes nothing, and each region pointing at a page writes that page's fields again
        // in full.
        global::Spine.AtlasPage objPage = obj.page;
        if (objPage != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            var token = global::ProtoBuf.ProtoWriter.StartSubItem(objPage, writer);
            Write(objPage, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // The name string is omitted when null, and the integer position and size fields that
        // follow are omitted when 0.
        string objName = obj.name;
        if (objName != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(objName, writer);
        }
        int objX = obj.x;
        if (objX != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(objX, writer);
        }
        int objY = obj.y;
        if (objY != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(objY, writer);
        }
        int objWidth = obj.width;
        if (objWidth != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(objWidth, writer);
        }
        int objHeight = obj.height;
        if (objHeight != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(objHeight, writer);
        }
        // The texture coordinates and offsets are floats written as Fixed32, four bytes each, and
        // are omitted when equal to 0f. Because -0f compares equal to 0f, a negative zero is
        // omitted too.
        float objU = obj.u;
        if (objU != 0f)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle(objU, writer);
        }
        float objV = obj.v;
        if (objV != 0f)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle(objV, writer);
        }
        float objU2 = obj.u2;
        if (objU2 != 0f)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle(objU2, writer);
        }
        float objV2 = obj.v2;
        if (objV2 != 0f)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle(objV2, writer);
        }
        float objOffsetX = obj.offsetX;
        if (objOffsetX != 0f)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle(objOffsetX, writer);
        }
        float objOffsetY = obj.offsetY;
        if (objOffsetY != 0f)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Fixed32, writer);
            global::ProtoBuf.ProtoWriter.WriteSingle(objOffsetY, writer);
        }
        // Field 13 is skipped: originalWidth follows offsetY as field 14. Read mirrors this
        // numbering and treats an incoming field 13 as unknown.
        int objOriginalWidth = obj.originalWidth;
        if (objOriginalWidth != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(objOriginalWidth, writer);
        }
        int objOriginalHeight = obj.originalHeight;
        if (objOriginalHeight != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(objOriginalHeight, writer);
        }
        int objIndex = obj.index;
        if (objIndex != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(objIndex, writer);
        }
        // rotate is written only when true.
        bool objRotate = obj.rotate;
        if (objRotate != false)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(objRotate, writer);
        }
        // Each element gets its own header, so the arrays go out unpacked: splits [2, 5] produce
        // field 18 twice. An empty array writes nothing, the same as null, so on reading neither
        // adds to the target.
        int[] objSplits = obj.splits;
        if (objSplits != null)
        {
            foreach (int item in objSplits)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(item, writer);
            }
        }
        int[] objPads = obj.pads;
        if (objPads != null)
        {
            foreach (int item in objPads)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(item, writer);
            }
        }
    }
    /// <summary>
    /// Reads an AtlasRegion, creating one when obj is null. The nested page and both arrays combine
    /// with the values already on obj instead of replacing them wholesale.
    /// </summary>
    private static global::Spine.AtlasRegion Read(global::Spine.AtlasRegion obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Spine.AtlasRegion(), reader);
                    // The existing page is passed into the AtlasPage Read, so fields present in
                    // the sub-message update it while absent ones keep their values. StartSubItem
                    // bounds that Read to the sub-message's length, and EndSubItem returns to the
                    // region's fields.
                    global::Spine.AtlasPage oldPage = obj.page;
                    var pageToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::Spine.AtlasPage page = Read(oldPage, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(pageToken, reader);
                    // The AtlasPage Read always returns an instance, so obj.page is assigned here
                    // even for an empty sub-message.
                    if (page != null) obj.page = page;
                    break;
                case 2:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Spine.AtlasRegion(), reader);
                    string name = reader.ReadString();
                    if (name != null) obj.name = name;
                    break;
                case 3:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Spine.AtlasRegion(), reader);
                    obj.x = reader.ReadInt32();
                    break;
                case 4:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Spine.AtlasRegion(), reader);
                    obj.y = reader.ReadInt32();
                    break;
                case 5:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Spine.AtlasRegion(), reader);
                    obj.width = reader.ReadInt32();
                    break;
                case 6:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Spine.AtlasRegion(), reader);
                    obj.height = reader.ReadInt32();
                    break;
                case 7:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Spine.AtlasRegion(), reader);
                    obj.u = reader.ReadSingle();
                    break;
                case 8:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Spine.AtlasRegion(), reader);
                    obj.v = reader.ReadSingle();
                    break;
                case 9:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Spine.AtlasRegion(), reader);
                    obj.u2 = reader.ReadSingle();
                    break;
                case 10:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Spine.AtlasRegion(), reader);
                    obj.v2 = reader.ReadSingle();
                    break;
                case 11:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Spine.AtlasRegion(), reader);
                    obj.offsetX = reader.ReadSingle();
                    break;
                case 12:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Spine.AtlasRegion(), reader);
                    obj.offsetY = reader.ReadSingle();
                    break;
                case 14:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Spine.AtlasRegion(), reader);
                    obj.originalWidth = reader.ReadInt32();
                    break;
                case 15:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Spine.AtlasRegion(), reader);
                    obj.originalHeight = reader.ReadInt32();
                    break;
                case 16:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Spine.AtlasRegion(), reader);
                    obj.index = reader.ReadInt32();
                    break;
                case 17:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Spine.AtlasRegion(), reader);
                    obj.rotate = reader.ReadBoolean();
                    break;
                case 18:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Spine.AtlasRegion(), reader);
                    int[] oldSplits = obj.splits;
                    System.Collections.Generic.List<int> splitValues = new System.Collections.Generic.List<int>();
                    // Like the float frames, splits may arrive unpacked, which is how Write
                    // produces them, or packed in one length-delimited block. The two branches
                    // read the two forms.
                    if (reader.WireType != global::ProtoBuf.WireType.String)
                    {
                        int field = reader.FieldNumber;
                        do
                        {
                            splitValues.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(field));
                    }
                    else
                    {
                        // A packed block holds one varint per element, so HasSubValue is checked
                        // with Variant here rather than Fixed32.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                            splitValues.Add(reader.ReadInt32());
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    int oldSplitsLength;
                    if (oldSplits == null) oldSplitsLength = 0;
                    else oldSplitsLength = oldSplits.Length;
                    // Worked example: splits holds [1, 2] and the stream has field 18 three times,
                    // with 3, 4 and 5, so the new array has length 5 and contents [1, 2, 3, 4, 5].
                    // Reading the same region data twice into one object therefore doubles its
                    // splits.
                    int[] splits = new int[oldSplitsLength + splitValues.Count];
                    if (oldSplitsLength != 0) oldSplits.CopyTo(splits, 0);
                    splitValues.CopyTo(splits, oldSplitsLength);
                    if (splits != null) obj.splits = splits;
                    break;
                // Pads use field 19 and follow exactly the same unpacked-or-packed reading and
                // append rule as splits.
                case 19:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Spine.AtlasRegion(), reader);
                    int[] oldPads = obj.pads;
                    System.Collections.Generic.List<int> padValues = new System.Collections.Generic.List<int>();
                    if (reader.WireType != global::ProtoBuf.WireType.String)
                    {
                        int field = reader.FieldNumber;
                        do
                        {
                            padValues.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(field));
                    }
                    else
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                            padValues.Add(reader.ReadInt32());
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    int oldPadsLength;
                    if (oldPads == null) oldPadsLength = 0;
                    else oldPadsLength = oldPads.Length;
                    int[] pads = new int[oldPadsLength + padValues.Count];
                    if (oldPadsLength != 0) oldPads.CopyTo(pads, 0);
                    padValues.CopyTo(pads, oldPadsLength);
                    if (pads != null) obj.pads = pads;
                    break;
                default:
                    if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Spine.AtlasRegion(), reader);
                    reader.SkipField();
                    break;
            }
        // As in the other readers, input with no fields still produces a new instance here, so the
        // result is never null.
        if (obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Spine.AtlasRegion(), reader);
        return obj;
    }
}
