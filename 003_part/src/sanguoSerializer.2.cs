using ProtoBuf;
using ProtoBuf.Meta;
using sanguoprotocol;

public sealed partial class sanguoSerializer : TypeModel {
	/// <summary>
	/// Boxed enum is unboxed when present; null falls back to the enum's default, zero.
	/// </summary>
	internal static object _167(object value, ProtoReader source)
				=> value != null
					? Read((global::sanguoprotocol.EPlayerAssetType)value, source) : Read(default(global::sanguoprotocol.EPlayerAssetType), source);
}
