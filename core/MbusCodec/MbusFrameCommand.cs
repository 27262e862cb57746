namespace Taldetec.MbusCodec
{
    /// <summary>
    /// Masks that keep the function bits of a master's C field (EN 13757-2, 5.2.4): SND_NKE
    /// ignores FCB and FCV, REQ_UDx ignores FCB.
    /// </summary>
    public enum MbusFrameCommand : byte
    {
        MASK_M_SND_NKE = 0xCF,
        MASK_M_REQ_UD2 = 0xDF,
    }

    /// <summary>
    /// C fields of master frames (FCB clear).
    /// </summary>
    public enum MbusFrameCommandMaster : byte
    {
        SND_NKE = 0x40,
        REQ_UD1 = 0x5A,
        REQ_UD2 = 0x5B,
    }

    /// <summary>
    /// Function codes of slave confirmations.
    /// </summary>
    public enum MbusFrameCommandSlave : byte
    {
        CNF_ACK = 0x00,
        CNF_NACK = 0x01,
    }

    /// <summary>
    /// Single bits of the C field: FCB (master), ACD and DFC (slave).
    /// </summary>
    public enum MbusFrameCommandData : byte
    {
        MASK_FCB = 0x20,
        MASK_ACD = 0x20,
        MASK_DFC = 0x10,
    }
}
