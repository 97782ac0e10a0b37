/*
 * Defines int-backed enums for stream callback modes, recording formats, callback session ids, log
 * levels, presence, SRTP, transport, codecs, video quality and virtual devices; a member without
 * an explicit value is one more than the previous member, and the first member is zero.
 */
namespace PortSIP
{
    public enum AUDIOSTREAM_CALLBACK_MODE
    {
        AUDIOSTREAM_NONE,
        AUDIOSTREAM_LOCAL,
        AUDIOSTREAM_REMOTE_MIX,
        AUDIOSTREAM_LOCAL_REMOTE_MIX,
        AUDIOSTREAM_LOCAL_REMOTE_SEPARATE,
        AUDIOSTREAM_REMOTE_SEPARATE
    }

    public enum AUDIO_RECORDING_FILEFORMAT
    {
        /// <summary>
        /// Numbering starts at 1, so OGG is 2, MP3 is 3, and default(AUDIO_RECORDING_FILEFORMAT),
        /// which is 0, matches no named member.
        /// </summary>
        FILEFORMAT_WAVE = 1,
        FILEFORMAT_OGG,
        FILEFORMAT_MP3
    }

    public enum CALLBACK_SESSION_ID
    {
        /// <summary>
        /// Implicitly 0, while the two mix ids below are negative, so all three values differ.
        /// </summary>
        PORTSIP_LOCAL_SESSION_ID,
        PORTSIP_REMOTE_MIX_ID = -1,
        PORTSIP_LOCAL_REMOTE_MIX_ID = -2
    }

    public enum PORTSIP_LOG_LEVEL
    {
        PORTSIP_LOG_NONE = -1,
        /// <summary>
        /// Counting resumes from -1, so DEBUG is 0, ERROR 1, WARNING 2 and INFO 3.
        /// </summary>
        PORTSIP_LOG_DEBUG,
        PORTSIP_LOG_ERROR,
        PORTSIP_LOG_WARNING,
        PORTSIP_LOG_INFO
    }

    public enum PRESENCE_MODE
    {
        PRESENCE_P2P,
        PRESENCE_AGENT
    }

    public enum SRTP_POLICY
    {
        SRTP_POLICY_NONE,
        SRTP_POLICY_FORCE,
        SRTP_POLICY_PREFER
    }

    public enum TRANSPORT_TYPE
    {
        TRANSPORT_UDP,
        TRANSPORT_TLS,
        TRANSPORT_TCP
    }

    public enum VIDEOCODEC_TYPE
    {
        VIDEOCODEC_H263 = 0x22,
        VIDEOCODEC_H263_1998 = 0x73,
        VIDEOCODEC_H264 = 0x7d
    }

    public enum VIDEOSTREAM_CALLBACK_MODE
    {
        VIDEOSTREAM_NONE,
        VIDEOSTREAM_LOCAL,
        VIDEOSTREAM_REMOTE,
        VIDEOSTREAM_BOTH
    }

    public enum VIDEO_QUALITY
    {
        /// <summary>
        /// LEVEL1 through LEVEL6 map to 1 through 6, with no member for 0.
        /// </summary>
        VIDEO_QUALITY_LEVEL1 = 1,
        VIDEO_QUALITY_LEVEL2,
        VIDEO_QUALITY_LEVEL3,
        VIDEO_QUALITY_LEVEL4,
        VIDEO_QUALITY_LEVEL5,
        VIDEO_QUALITY_LEVEL6
    }

    public enum VIDEO_RECORDING_MODE
    {
        VIDEOINFO_NONE,
        VIDEOINFO_ONLY_LOCAL,
        VIDEOINFO_ONLY_REMOTE,
        VIDEOINFO_BOTH,
        VIDEOINFO_MULTI
    }

    public enum VIRTUAL_DEVICE
    {
        PORTSIP_VIRTUAL_CAMERA_ID = 0x1388,
        PORTSIP_VIRTUAL_AUDIO_ID = 0x1770
    }
}
