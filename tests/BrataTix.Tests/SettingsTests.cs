/*
 * Checks how settings resolve. SetSystemConfigInfo replaces System_Config's values with those of a
 * loaded EntityConfig and ignores null. StaticVariables reads a key from the program config first
 * and from System_Config otherwise, and returns null for a key neither has.
 */
using BrataTix.Common.StaticObj;
using Xunit;

namespace BrataTix.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void SystemConfigIsReplacedWholeByALoadedConfig()
        {
            var version = System_Config.Version;
            // A null config is ignored, so the values stay as they were.
            System_Config.SetSystemConfigInfo(null);
            Assert.Equal(version, System_Config.Version);

            try
            {
                System_Config.SetSystemConfigInfo(new EntityConfig { Version = "V9", OrganizationService = "http://127.0.0.1:1/org.asmx" });
                Assert.Equal("V9", System_Config.Version);
                Assert.Equal("http://127.0.0.1:1/org.asmx", StaticVariables.GetUriByKey("OrganizationService"));
                // A member the loaded config lacks is cleared; the share text keeps its default.
                Assert.Null(System_Config.TitleName);
                Assert.False(string.IsNullOrEmpty(System_Config.LessonShareFriend));
            }
            finally
            {
                // Version is put back because later tests read the shared static value.
                System_Config.Version = version;
            }
        }

        [Fact]
        public void SettingsComeFromTheProgramConfigBeforeSystemConfig()
        {
            Assert.Equal("test-auth-id", StaticVariables.AuthId);
            Assert.Equal(System_Config.PackagePath, StaticVariables.GetUriByKey("PackagePath"));
            // A key found in neither source gives null.
            Assert.Null(StaticVariables.GetUriByKey("NoSuchKey"));
        }
    }
}
