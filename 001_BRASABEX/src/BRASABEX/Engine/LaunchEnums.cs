/*
 * States and results of the launch steps: launcher, patched files, patching, OBB check, OBB
 * extraction and the sync-load copy. Each starts at a neutral value.
 */
namespace BRASABEX.Engine
{
    public enum EnumLauncherStatus { None, LoadGameLauncher, LoadCommon, LoadMain, PreloadResource, Done }

    public enum EnumLauncherResult { None, Succeeded, Failed }

    public enum EnumFilePatchStatus { NotPatched, Patched, Deleted }

    public enum EnumPatchStatus { None, CheckVersion, CheckPatchList, ConfirmDownloadPatch, DownloadPatch, Done }

    public enum EnumPatchResult { None, Succeeded, FailedNeedReinstall, FailedDownloadRemoteVersion, FailedDownloadPatchList, FailedParsePatchList, FailedDownloadPatch, FailedUnknown }

    public enum EnumOBBCheckStatus { None, Starting, Downloading, Fail, Done }

    public enum EnumExtractOBBFileStatus { None, CopyFile, Copying, Done }

    public enum EnumExtractOBBFileResult { None, Succeeded, Failed, NoMoreDiskSpace }

    public enum EnumCopySyncLoadFileStatus { None, CopyFile, Copying, Done }

    public enum EnumCopySyncLoadFileResult { None, Succeeded, Failed, NoMoreDiskSpace }
}
