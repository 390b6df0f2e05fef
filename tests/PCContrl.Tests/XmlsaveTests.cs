/*
 * xUnit tests for the static Xmlsave settings. They expect a missing Config/Config.xml to be
 * created with defaults, the language to survive a write and read, a single-index write to keep
 * the other entries, and a file without a config node to read as null.
 */
using System;
using System.IO;
using Xunit;

namespace PCContrl
{
    /// <summary>
    /// 每个测试在新的临时目录中运行（含空的 Config/），结束后恢复原目录
    /// </summary>
    public class XmlsaveTests : IDisposable
    {
        private readonly string oldDirectory = Directory.GetCurrentDirectory();
        private readonly string tempDirectory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public XmlsaveTests()
        {
            Directory.CreateDirectory(Path.Combine(tempDirectory, "Config"));
            Directory.SetCurrentDirectory(tempDirectory);
        }

        public void Dispose()
        {
            // The old directory is restored first, so the temp folder is no longer current when it
            // is deleted recursively.
            Directory.SetCurrentDirectory(oldDirectory);
            Directory.Delete(tempDirectory, true);
        }

        [Fact]
        public void MissingConfigIsCreatedWithDefaults()
        {
            // LanguageNum is static and shared by all tests, so it is reset here; the assert
            // expects the read to set it to 1.
            Xmlsave.LanguageNum = 0;

            Assert.Equal("Config/Config.xml", Xmlsave.ReadConfig());
            Assert.Equal(1, Xmlsave.LanguageNum);
            Assert.Equal("EN", Xmlsave.ReadConfig(0));
            Assert.Equal("1", Xmlsave.ReadConfig(1));
            Assert.Equal("192.168.0.0", Xmlsave.ReadConfig(2));
        }

        [Fact]
        public void LanguageRoundTrip()
        {
            Xmlsave.LanguageNum = 0;
            Xmlsave.WriteConfig();
            Xmlsave.LanguageNum = 1;

            // The parameterless read is expected to reload LanguageNum from the file, replacing
            // the 1 set above with the saved 0.
            Xmlsave.ReadConfig();

            Assert.Equal("CH", Xmlsave.ReadConfig(0));
            Assert.Equal(0, Xmlsave.LanguageNum);
        }

        [Fact]
        public void WriteOneSettingKeepsTheOthers()
        {
            Xmlsave.WriteConfig("127.0.0.1", 2);

            Assert.Equal("127.0.0.1", Xmlsave.ReadConfig(2));
            Assert.Equal("EN", Xmlsave.ReadConfig(0));
            Assert.Equal("1", Xmlsave.ReadConfig(1));
        }

        [Fact]
        public void FileWithoutConfigNodeReadsNothing()
        {
            File.WriteAllText("Config/Config.xml", "<setting><a /><b><c>CH</c></b></setting>");
            Xmlsave.LanguageNum = 1;

            Assert.Null(Xmlsave.ReadConfig(0));
            // With no config node, this read must leave LanguageNum at the 1 set above.
            Xmlsave.ReadConfig();
            Assert.Equal(1, Xmlsave.LanguageNum);
        }
    }
}
