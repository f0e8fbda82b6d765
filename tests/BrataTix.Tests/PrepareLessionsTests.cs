/*
 * Runs PrepareLessionsViewModel against a LessonHost on a free loopback port, seeded from
 * LessonService.json in the base directory. The constructor points System_Config.EcpServiceURI at
 * that host, installs a service locator with a new EventAggregator, and sets user id 1001 on the
 * view model's entity. The tests follow the preparation flow: load personal data and books, load a
 * volume's chapter states, save a lesson, read back its files and days, and share it. The last
 * test moves the address to a port where nothing listens.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BrataTix.Common.Model;
using BrataTix.Common.StaticObj;
using BrataTix.Module.PrepareLessions.ViewModel;
using LessonService;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Xunit;

namespace BrataTix.Tests
{
    /// <summary>The lesson-preparation centre's view model against the lesson stand-in on a free port.</summary>
    public class PrepareLessionsTests : IDisposable
    {
        private readonly LessonHost host;
        private readonly PrepareLessionsViewModel vm;

        public PrepareLessionsTests()
        {
            // FreePort only finds a port that was free a moment ago, and the host then binds it.
            int port = ServerCalls.FreePort();
            host = new LessonHost(port, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LessonService.json"));
            // EcpServiceURI is static, so each constructor points it at its own host before the
            // view model is built.
            System_Config.EcpServiceURI = "http://127.0.0.1:" + port + "/EcpWebService.asmx";
            // This replaces the global locator provider; each time the lambda runs it returns a
            // new locator holding a new EventAggregator.
            ServiceLocator.SetLocatorProvider(() => new InstanceServiceLocator().Register<IEventAggregator>(new EventAggregator()));
            vm = new PrepareLessionsViewModel();
            vm.ObjectEntity.UserId = "1001";
        }

        public void Dispose()
        {
            host.Dispose();
        }

        [Fact]
        public void ChapterBookHoldsTheTeachersBooksAndTheLessonsOfTheChosenVolume()
        {
            vm.LoadPersonalData();
            Assert.Equal(new[] { "语文 七年级 人教版", "数学 七年级 人教版" }, vm.ObjectEntity.TeachStatus.Select(a => a.Name));
            Assert.Equal(new[] { "李华/我的好友", "赵磊/同学" }, vm.TeacherList.Select(a => a.RealName + "/" + a.GroupName));
            Assert.Equal(new[] { "1002", "1003" }, vm.MySchoolTeacher.Select(a => a.WebID));

            // Subject 1, grade 7 and version 1 yield books 11 and 12 from the seed data.
            vm.LoadCharpter(1, 7, 1);
            Assert.Equal(new[] { 11, 12 }, vm.ObjectEntity.Books.Select(a => a.ID));
            vm.LoadCharpterPrepareData("1", "7", "1", 1);
            // state joins a chapter's Status and PrepareID, so "2L1" means status 2 with lesson
            // L1, and "0" means status 0 with an empty id. Single throws if the chapter id is
            // missing or repeated.
            Func<int, string> state = id => vm.ObjectEntity.Chapters.Single(a => a.ID == id).Status + vm.ObjectEntity.Chapters.Single(a => a.ID == id).PrepareID;
            Assert.Equal(new[] { "2L1", "1L2", "0" }, new[] { state(111), state(112), state(113) });

            // Another volume: the first volume's lessons no longer show.
            vm.LoadCharpterPrepareData("1", "7", "1", 2);
            // Loading volume 2 rebuilds the states, so chapter 111 now reads "0": status 0 and no
            // PrepareID.
            Assert.Equal("0", state(111));
        }

        [Fact]
        public void SavedLessonIsReadBackWithItsFilesAndDaysAndSavedAgainInPlace()
        {
            PrepareLessionSubmit submit = new PrepareLessionSubmit
            {
                SubjectID = "1", GradeID = "7", VersionID = "1", ChapterID = "113", LessonCount = "1", AlowDown = "1", Platform = "2", Status = "2",
                Details = new List<PrepareLessionSubmit_Detail>
                {
                    new PrepareLessionSubmit_Detail { RefID = "F1", Title = "春 教学设计.txt", ClassID = "1", ComtoType = "1" },
                    new PrepareLessionSubmit_Detail { RefID = "", Title = "雨.pptx", filePath = "http://127.0.0.1:1/u/rain.pptx", fileSize = "2048", ClassID = "2", ComtoType = "" }
                },
                Days = new List<PrepareLessionSubmit_Day> { new PrepareLessionSubmit_Day { LessonDate = "2026-09-08", WeekID = "2", SectionID = "3", Remarks = "" } }
            };
            // The first detail points at an existing file through RefID F1. The second has no
            // RefID but has a URL and size, and is read back below as the teacher's own new file.
            Assert.True(vm.SavePrepareLession(submit));
            // The chapters are reloaded after the save so that chapter 113 carries its new Status
            // and PrepareID.
            vm.LoadCharpter(1, 7, 1);
            vm.LoadCharpterPrepareData("1", "7", "1", 1);
            HQ_PrepareLession_Chapter lesson = vm.ObjectEntity.Chapters.Single(a => a.ID == 113);
            Assert.Equal(2, lesson.Status);

            vm.PrepareID = lesson.PrepareID;
            // The type names are loaded first; the file list below then holds each type's name
            // followed by that type's files.
            vm.LoadPrepareResouceTypeNames(7);
            vm.GetPrepareLessionFile();
            Assert.Equal(new[] { "教案", "春 教学设计.txt", "课件", "雨.pptx" }, vm.ObjectEntity.DocumentFiles.Select(a => a.Name));
            vm.GetPrepareLessionSelectFile(lesson.PrepareID);
            // Index 1 is the second detail, the file given by URL.
            HQ_PrepareLession_DocumentFile uploaded = vm.ObjectEntity.DocumentSelectedFiles[1];
            Assert.True(uploaded.IsSelf && !string.IsNullOrEmpty(uploaded.ID));
            // Only the one saved day comes back: week 2, section 3.
            Assert.Equal("2,3", string.Join(",", vm.GetPrepareLessionDays(lesson.PrepareID).Select(a => a.WeekID + "," + a.SectionID)));

            // The upload is now one of the teacher's own resources for the chapter.
            vm.GetLessionResourceFiles(2, "2", 113, 1, 7, 1);
            // Only the file given by URL appears here, not the file referenced as F1.
            Assert.Equal(new[] { "雨.pptx" }, vm.ObjectEntity.CharpterFiles.Select(a => a.Name));

            // Saving the chapter again updates the same lesson.
            submit.Status = "1";
            submit.Details.RemoveAt(1);
            // Status becomes 1 and one detail is dropped; the same PrepareID comes back, so the
            // save updated the lesson instead of adding one.
            Assert.True(vm.SavePrepareLession(submit));
            vm.LoadCharpterPrepareData("1", "7", "1", 1);
            Assert.Equal("1" + lesson.PrepareID, vm.ObjectEntity.Chapters.Single(a => a.ID == 113).Status + vm.ObjectEntity.Chapters.Single(a => a.ID == 113).PrepareID);
        }

        [Fact]
        public void SharesAreKeptOnlyForKnownLessonsAndChosenFriends()
        {
            // The trailing comma in the friend list adds no extra share, so two friend shares are
            // recorded.
            Assert.True(vm.ShareToFriend("1002,1004,", "L1", ""));
            Assert.True(vm.ShareToDynamic("L1", "好课[呲牙]"));
            // The unknown lesson L99 and the empty friend list both fail and record nothing, as
            // the Shares check below confirms.
            Assert.False(vm.ShareToFriend("1002,", "L99", "x"));
            Assert.False(vm.ShareToFriend("", "L1", "x"));
            // Friend shares given an empty message carry the LessonShareFriend text, and the
            // dynamic share has an empty recipient.
            Assert.Equal(new[] { "1002:" + System_Config.LessonShareFriend, "1004:" + System_Config.LessonShareFriend, ":好课[呲牙]" },
                host.Service.Data.Shares.Select(a => a.To + ":" + a.Message));

            // Only the owner can make a file public.
            Assert.True(vm.SetFileShare("F3"));
            // F3 is accepted and F1 refused, depending on each file's owner in the seed data.
            Assert.False(vm.SetFileShare("F1"));
        }

        [Fact]
        public void UnreachableServiceLeavesEmptyDataAndFailedSaves()
        {
            // A port just found free has no listener, so every request fails to connect.
            System_Config.EcpServiceURI = "http://127.0.0.1:" + ServerCalls.FreePort() + "/EcpWebService.asmx";
            vm.LoadCharpter(1, 7, 1);
            Assert.Empty(vm.ObjectEntity.Books);
            // Loads leave empty collections, and saves and shares return false instead of
            // throwing.
            Assert.False(vm.SavePrepareLession(new PrepareLessionSubmit { ChapterID = "113" }));
            Assert.False(vm.ShareToDynamic("L1", ""));
        }
    }
}
