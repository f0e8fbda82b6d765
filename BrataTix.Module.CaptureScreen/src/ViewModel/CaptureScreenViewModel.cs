using BrataTix.Common.BaseClasses;
using BrataTix.Common.StaticObj;
using BrataTix.CustomControls.Controls.Public;
using BrataTix.Module.CaptureScreen.Utils;
using Microsoft.Practices.Prism.Commands;
using System;
using System.Collections.Generic;
using System.IO;
using System.Management;
using System.Windows;
using System.Windows.Input;

namespace BrataTix.Module.CaptureScreen.ViewModel
{
    /// <summary>
    /// The recorder window's state. A pause ends the running segment; stop joins the segments into
    /// one video and makes its thumbnail.
    /// </summary>
    public class CaptureScreenViewModel : ViewModelBase
    {
        /// <summary>
        /// First entry of AudioDevices. When it is chosen, the video-only Start overload is used.
        /// </summary>
        private const string NoAudio = "不录制声音";

        /// <summary>The recorder's view model, kept while the program runs.</summary>
        public static CaptureScreenViewModel Instance { get; private set; }

        /// <summary>The open recorder window, or null.</summary>
        public Window currentWindow;

        private RecordHelper recordHelper = new RecordHelper();
        private List<string> segments = new List<string>();
        private string videoPath;
        private bool isRecording;
        private string thumbnail;

        public CaptureScreenViewModel()
        {
            // Instance points at the last view model built.
            Instance = this;
            AudioDevices = new List<string> { NoAudio };
            AudioDevice = NoAudio;
            try
            {
                // Capture endpoints (ids {0.0.1.…}) under the names the recorder's dshow input takes.
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT Name FROM Win32_PnPEntity WHERE PNPClass = 'AudioEndpoint' AND DeviceID LIKE '%{0.0.1.%'"))
                {
                    foreach (ManagementBaseObject device in searcher.Get())
                        AudioDevices.Add((string)device["Name"]);
                }
            }
            catch (Exception ex)
            {
                StaticVariables.LogException("CaptureScreen->CaptureScreenViewModel", ex.Message);
            }
        }

        public List<string> AudioDevices { get; private set; }
        public string AudioDevice { get; set; }

        public bool IsRecording
        {
            get { return isRecording; }
            set
            {
                isRecording = value;
                RaisePropertyChangedEvent("IsRecording");
            }
        }

        /// <summary>The last video's thumbnail file.</summary>
        public string Thumbnail
        {
            get { return thumbnail; }
            set
            {
                thumbnail = value;
                RaisePropertyChangedEvent("Thumbnail");
            }
        }

        /// <summary>Starts a new video, or the next segment of a paused one.</summary>
        public ICommand RecordCommand
        {
            get
            {
                return new DelegateCommand<object>((obj) =>
                {
                    if (IsRecording)
                        return;
                    // Only the first segment ends stale recorder processes and fixes videoPath;
                    // later segments belong to the same video.
                    if (segments.Count == 0)
                    {
                        recordHelper.InitialCapture();
                        videoPath = Path.Combine(StaticVariables.BlackBoardFileRootPath, "ScreenRecord", DateTime.Now.ToString("yyyyMMdd"), DateTime.Now.ToString("yyyyMMddHHmmss") + ".mp4");
                    }
                    // Segments count from 0: rec.mp4 gives rec_0.mp4, then rec_1.mp4 after a
                    // pause.
                    string segment = Path.ChangeExtension(videoPath, null) + "_" + segments.Count + ".mp4";
                    try
                    {
                        if (AudioDevice == NoAudio)
                            recordHelper.Start(segment);
                        else
                            recordHelper.Start(AudioDevice, segment);
                    }
                    catch (Exception ex)
                    {
                        // Without the recorder program beside the exe nothing is recorded.
                        StaticVariables.LogException("CaptureScreen->RecordCommand", ex.Message);
                        new MessageAlert(0, "错误", "录制程序无法启动，未能录制！").ShowDialog();
                        return;
                    }
                    // Added only once the recorder has started, so a failed start leaves no
                    // segment to merge.
                    segments.Add(segment);
                    IsRecording = true;
                });
            }
        }

        public ICommand PauseCommand
        {
            get
            {
                return new DelegateCommand<object>((obj) =>
                {
                    if (IsRecording)
                    {
                        // Ends the running segment; the next Record starts a new segment file.
                        recordHelper.Stop();
                        IsRecording = false;
                    }
                });
            }
        }

        public ICommand StopCommand
        {
            get { return new DelegateCommand<object>((obj) => Finish()); }
        }

        /// <summary>Ends the recording: the segments become one video with a thumbnail beside it.</summary>
        public void Finish()
        {
            if (IsRecording)
            {
                recordHelper.Stop();
                IsRecording = false;
            }
            // With nothing recorded there is no merge and no message.
            if (segments.Count == 0)
                return;
            recordHelper.MergeVideo(new List<string>(segments), videoPath);
            // Cleared whatever the merge result, so the next Record starts a new video.
            segments.Clear();
            recordHelper.GetVideoSnapshot(videoPath);
            // Set to the .jpg path even when the snapshot wrote nothing.
            Thumbnail = Path.ChangeExtension(videoPath, ".jpg");
            MessageAlert mAlert = File.Exists(videoPath)
                ? new MessageAlert(0, "录制完成", "视频已保存到：" + videoPath)
                : new MessageAlert(0, "错误", "视频未能生成，录制失败！");
            mAlert.ShowDialog();
        }
    }
}
