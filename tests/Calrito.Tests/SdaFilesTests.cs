/*
 * Drives the file calls of SmartApi over a tree rooted at '/'. Paths inside the api use '/' and
 * ResolvePath maps them to real files on disk. The tests cover writing, reading, finding, moving
 * and deleting files, and copies driven by config objects and file filters. They also cover the
 * fixed engine folders and public folders, refusal of a path that climbs above the root, and an
 * update package's path from the broker folder to the installed version. Each test starts from an
 * empty vehicle description.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using Calrito.Sda;
using Xunit;

#pragma warning disable 0618 // CopyFiles, CopyDirectories and CopyProjectWithFilters are marked deprecated.

namespace Calrito.Tests
{
    public class SdaFilesTests
    {
        [Fact]
        public void FilesAreWrittenReadFoundMovedAndDeleted()
        {
            SmartApi api = Vehicle.Start("");
            // CreateDirectory takes the parent DirectoryInfo and a name and returns the new
            // directory, which CreateFile reuses below.
            DirectoryInfo data = api.CreateDirectory(api.GetDirectoryInfo("/", false), "data");
            // WriteFile returns the number of bytes written, here 3.
            Assert.Equal(3u, api.WriteFile("/data/a.txt", new byte[] { 1, 2, 3 }, FileWriteMode.Overwrite, false));
            // The backslash path names the same file, so the single byte is appended to it.
            api.WriteFile("\\data\\a.txt", new byte[] { 4 }, FileWriteMode.Append, false);
            // After the append the file holds 1,2,3,4. Reading from offset 1 with a count of 10
            // returns only the three remaining bytes, so a count that runs past the end is cut
            // short rather than failing.
            Assert.Equal(new byte[] { 2, 3, 4 }, api.ReadFile("/data/a.txt", 1, 10, false));
            Assert.True(System.IO.File.Exists(api.ResolvePath("/data/a.txt")));
            Assert.Equal(0UL, api.CreateFile(data, "b.bin").Size);
            // The mask a* matches only a.txt, so b.bin is not returned even though the search is
            // recursive.
            Assert.Equal(new[] { "/data/a.txt" }, api.FindFiles("/", "a*", true).Select(f => f.Path));
            api.RenameFile("/data/b.bin", "c.bin");
            // The first move succeeds. The second finds no source left and returns false instead
            // of throwing.
            Assert.True(api.MoveFile("/data/c.bin", "/"));
            Assert.False(api.MoveFile("/data/c.bin", "/"));
            Assert.True(api.IsFile("/c.bin") && api.IsDirectory("/data") && !api.PathExists("/data/b.bin"));
            // 4 is the three bytes written plus the one appended.
            Assert.Equal(4UL, api.GetFileInfo("/data/a.txt").Size);
            Assert.True(api.MoveDirectory("/data", "/moved"));
            // The moved folder is found with the mov* mask, and its files are listed to confirm
            // that a.txt travelled with it.
            Assert.Equal(new[] { "a.txt" }, api.InitializeDirectoryElements(api.FindDirectories(api.GetDirectoryInfo("/", false), "mov*", false)[0], false).Files.Select(f => f.Name));
            // One of the two files exists and one does not. The combined result reports NotFound,
            // yet the next line shows the existing file was still deleted.
            Assert.Equal(ErrorCode.NotFound, api.DeleteFiles(new[] { api.GetFileInfo("/c.bin"), new FileInfo { Path = "/none" } }).Code);
            Assert.False(api.PathExists("/c.bin"));
            Assert.Equal(ErrorCode.NoError, api.DeleteDirectory("/moved").Code);
            Assert.False(api.PathExists("/moved"));
        }

        [Fact]
        public void CopiesFollowConfigAndFilters()
        {
            SmartApi api = Vehicle.Start("");
            DirectoryInfo root = api.GetDirectoryInfo("/", false);
            api.CreateDirectory(api.CreateDirectory(root, "src"), "sub");
            // The text of a.odx mentions b.bin, which GetFileReferences is expected to resolve to
            // /src/sub/b.bin.
            api.WriteFile("/src/a.odx", Encoding.UTF8.GetBytes("uses b.bin"), FileWriteMode.Overwrite, false);
            api.WriteFile("/src/sub/b.bin", new byte[] { 7 }, FileWriteMode.Overwrite, false);
            api.WriteFile("/src/sub/c.odx", new byte[] { 8 }, FileWriteMode.Overwrite, false);
            // The filter is not recursive, so c.odx in the sub folder is left out.
            FileFilter[] topOdx = { new FileFilter { Mask = "*.odx", Recursive = false } };
            Assert.Equal(new[] { "/src/a.odx" }, api.FilterFiles(topOdx, "/src"));
            Assert.Equal(new[] { "/src/sub/b.bin" }, api.GetFileReferences(new[] { "/src/a.odx" })[0].References);
            FileCopyResult[] files = api.CopyFiles(new FileCopyConfig { SrcFiles = new[] { api.GetFileInfo("/src/a.odx") }, TargetDirectory = root });
            // Equal checksums show the copy carries the source content.
            Assert.Equal(api.CalculateChecksum(api.GetFileInfo("/src/a.odx")), api.CalculateChecksum(files[0].FileInfo));
            // Copying the copy into the folder it already sits in is expected to report an error
            // in the result rather than throw.
            Assert.NotNull(api.CopyFiles(new FileCopyConfig { SrcFiles = files.Select(f => f.FileInfo).ToArray(), TargetDirectory = root })[0].Error);
            // With only the source and target set, only /flat/src is created and its sub folder is
            // not copied.
            DirectoryCopyResult[] dirs = api.CopyDirectories(new DirectoryCopyConfig { SrcDirectories = new[] { api.GetDirectoryInfo("/src", false) }, TargetDirectory = api.CreateDirectory(root, "flat") });
            Assert.Equal("/flat/src", dirs[0].FileSystemElement.Path);
            Assert.False(api.PathExists("/flat/src/sub"));
            Assert.Equal(new[] { "a.odx" }, api.CopyProjectWithFilters(topOdx, true, new FileCopyConfig { TargetDirectory = root }, "/src").Select(f => f.Name));
            var reports = new List<PathCopyResult>();
            var done = new ManualResetEventSlim();
            // Pass = false makes the *.bin filter exclude its matches, so the recursive copy
            // brings both .odx files and drops b.bin.
            api.CopyPathAsync(new PathCopyConfig { CopyConfigs = new[] { new CopyConfig { SourcePath = "/src", TargetPath = "/out", Recursive = true, Filters = new[] { new FileFilter { Mask = "*.bin", Pass = false } } } } },
                (value, callId, error, finished) => { lock (reports) reports.AddRange(value); if (finished) done.Set(); });
            Assert.True(done.Wait(5000));
            // The one CopyConfig yields a single report, which is in the Finished state.
            Assert.Equal(ExecutionState.Finished, reports.Single().ExecutionState);
            Assert.Equal(new[] { "/out/a.odx", "/out/sub/c.odx" }, api.FindFiles("/out", "*", true).Select(f => f.Path));
        }

        [Fact]
        public void EngineFoldersAndPublicFolders()
        {
            SmartApi api = Vehicle.Start("");
            // With P1 as the only project folder, GetSelectedProjectDirectory(true) is expected to
            // pick it and report P1 as both Name and Project.
            api.CreateDirectory(api.GetProjectDirectory(false), "P1");
            DirectoryInfo project = api.GetSelectedProjectDirectory(true);
            Assert.Equal(("P1", "/projects/P1", "P1"), (project.Name, project.Path, project.Project));
            Assert.Equal("/trace", api.GetTraceDirectory(false).Path);
            Assert.Equal("/config", api.GetConfigDirectory(false).Path);
            // A public directory maps a name to an existing path, and listing returns the pair as
            // it was added.
            api.AddPublicDirectory("shared", "/projects/P1");
            Assert.Equal(new[] { ("shared", "/projects/P1") }, api.GetPublicDirectories().Select(d => (d.Name, d.Path)));
        }

        [Fact]
        public void PathLeavingTheWorkingFolderIsRefused()
        {
            SmartApi api = Vehicle.Start("");
            // '/a/..' returns to the root and the next '..' would climb above it, so the read is
            // refused with InvalidArgument.
            SdaException e = Assert.Throws<SdaException>(() => api.ReadFile("/a/../../vehicle.txt", 0, 10, false));
            Assert.Equal(ErrorCode.InvalidArgument, e.Error.Code);
        }

        [Fact]
        public void UpdatePackagesFromTheBrokerAreDownloadedAndApplied()
        {
            // The installed Diag version starts at 1.2.
            SmartApi api = Vehicle.Start("software Diag version=1.2\n");
            api.CreateDirectory(api.GetDirectoryInfo("/", false), "broker");
            // The package file name carries the name and version, and its lines set the mandatory
            // flag and the operating system that are checked below.
            api.WriteFile("/broker/Diag_1.10.pkg", Encoding.UTF8.GetBytes("mandatory=1\nos=Linux\n"), FileWriteMode.Overwrite, false);
            api.WriteFile("/broker/Diag_1.1.pkg", new byte[0], FileWriteMode.Overwrite, false);
            Assert.Equal(2, api.GetPackagesFromBroker().Length);
            // Versions compare number by number: 1.10 is newer than the installed 1.2 and 1.1 is
            // older, so only the 1.10 package is expected as fresh.
            UpdatePackageInfo[] fresh = api.CheckUpdatesOnBroker(true);
            Assert.Equal(new[] { ("Diag", "1.10", true, "Linux") }, fresh.Select(p => (p.Name, p.Version, p.Mandatory, p.OperatingSystem)));
            // AutoUpdate leaves the installed version at 1.2. It changes only after
            // ApplyUpdatePackage runs on the packages found under /update/packages.
            api.AutoUpdate(fresh, true);
            Assert.Equal("1.2", api.GetCurrentVersions("Diag"));
            UpdatePackageInfo[] downloaded = api.GetUpdatePackages("/update/packages");
            api.ApplyUpdatePackage(downloaded);
            Assert.Equal("1.10", api.GetCurrentVersions("Diag"));
            Assert.Equal(new[] { "Diag 1.10" }, api.CheckUpdateSuccess());
            // Once 1.10 is installed, the broker has nothing newer to offer.
            Assert.Empty(api.CheckUpdatesOnBroker(true));
            // Together the two clean-up calls leave neither /update/tmp nor /update/packages
            // behind.
            api.CleanUpdateTmp();
            api.ClearUpdatePackages();
            Assert.False(api.PathExists("/update/tmp") || api.PathExists("/update/packages"));
        }
    }
}
