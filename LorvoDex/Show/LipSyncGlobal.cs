using System.Collections.Generic;

namespace LorvoDex.Show
{
    /// <summary>
    /// The letters (and letter groups) of a lip-sync text and the mouth shape each one shows, for
    /// all lip-sync animations. Texts are looked up in upper case, longest group first; a letter
    /// not listed shows an open mouth.
    /// </summary>
    public static class LipSyncGlobal
    {
        public static Dictionary<string, LipSyncSetting.EFaceElement> LipSyncData = new Dictionary<string, LipSyncSetting.EFaceElement>()
        {
            { " ", LipSyncSetting.EFaceElement.MOUTH_CLOSED },
            { ".", LipSyncSetting.EFaceElement.MOUTH_CLOSED },
            { ",", LipSyncSetting.EFaceElement.MOUTH_CLOSED },
            { "B", LipSyncSetting.EFaceElement.MOUTH_CLOSED },
            { "M", LipSyncSetting.EFaceElement.MOUTH_CLOSED },
            { "P", LipSyncSetting.EFaceElement.MOUTH_CLOSED },
            { "A", LipSyncSetting.EFaceElement.MOUTH_WIDE },
            { "I", LipSyncSetting.EFaceElement.MOUTH_WIDE },
            { "E", LipSyncSetting.EFaceElement.MOUTH_OPEN },
            { "O", LipSyncSetting.EFaceElement.MOUTH_ROUNDED },
            { "U", LipSyncSetting.EFaceElement.MOUTH_OOH },
            { "W", LipSyncSetting.EFaceElement.MOUTH_OOH },
            { "OO", LipSyncSetting.EFaceElement.MOUTH_OOH },
        };
    }
}
