/*
 * Reads one datagram from the reader in a fixed order, as one byte opcode, a long player id and a
 * 32-bit offset, and keeps all remaining bytes as the payload.
 */
using PokeSockets;

public class MicInfo {
    public long PlayerID;
    public byte[] Datas;
    public int opCode;
    public int offset;

    public static MicInfo parse (GBinaryReader msgPack) {
        int code = msgPack.ReadByte ();
        long playerID = msgPack.ReadLong ();
        int offset = msgPack.ReadInt32 ();
        byte[] datas = msgPack.ReadBytes (msgPack.available);

        MicInfo info = new MicInfo ();
        info.opCode = code;
        info.PlayerID = playerID;
        info.offset = offset;
        info.Datas = datas;

        return info;
    }
}
