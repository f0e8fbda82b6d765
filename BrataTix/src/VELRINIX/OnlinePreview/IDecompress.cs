/*
 * Declares a one-method contract that extracts an archive to a given path and file name, taking a
 * tool value and a callback of string, double and ToolsEnum.
 */
#region

using System;
using BrataTix.Module.Experiment.Enum;

#endregion

namespace VELRINIX.OnlinePreview {
    internal interface IDecompress {
        void Extract(string archivePathName,
                     string decompressionPathName,
                     string decompressionFileName,
                     ToolsEnum tool,
                     Action<string, double, ToolsEnum> processCallBack);
    }
}
