/*
 * xUnit tests that drive the vellano card class and the VellaNoSvc service against a card
 * described by an mxgpio.state file in the test folder, with the registry key and files under
 * /dev/shm as the other shared state. Small helpers write that state file, set the board mode in
 * the registry, read the service's ini files, and decode shared-memory snapshots by PRP_VALUE
 * field offsets. The end-to-end tests start scm.exe or installutil under Mono and stop a service
 * by writing one line to its standard input. After each test, Dispose kills any
 * PRPSupervisionFrame processes still running, so helper counts start from zero.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using vellano;
using VellaNoSvc;
using Xunit;

namespace tests
{
    public class CardServiceTests : IDisposable
    {
        private const string ServiceKey = @"HKEY_LOCAL_MACHINE\Software\Selmeria\VellaNo";
        /// <summary>The service's folder: the tests' own, with the stand-ins beside them.</summary>
        private static readonly string Folder = Path.GetDirectoryName(typeof(CardServiceTests).Assembly.Location) + "/";
        private readonly VellaNoClass card = new VellaNoClass();

        /// <summary>Says what the card stand-in holds: its state file, beside the service.</summary>
        private static void Card(params string[] lines)
        {
            // Each call replaces the whole file, so the card holds only the lines this call passes
            // and nothing left over from an earlier test.
            File.WriteAllLines(Path.Combine(Folder, "mxgpio.state"), lines);
        }

        /// <summary>Sets ModeOfBoard0 where the service process reads it: on disk at once.</summary>
        private static void ModeOfBoard0(int mode)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\Selmeria\VellaNo"))
            {
                key.SetValue("ModeOfBoard0", mode);
                key.Flush();
            }
        }

        private static string Ini(string name)
        {
            return File.ReadAllText(Path.Combine(Folder, name));
        }

        private static uint Field(byte[] snapshot, string name)
        {
            // Reads a four-byte value in the machine's byte order at the marshaled offset of the
            // named PRP_VALUE field, so the checks follow the struct layout rather than fixed
            // offsets.
            return BitConverter.ToUInt32(snapshot, (int)Marshal.OffsetOf(typeof(VellaNoClass.PRP_VALUE), name));
        }

        private static byte Mode(byte[] snapshot)
        {
            return snapshot[(int)Marshal.OffsetOf(typeof(VellaNoClass.PRP_VALUE), "currMode")];
        }

        private static Process[] Helpers()
        {
            return Process.GetProcessesByName("PRPSupervisionFrame");
        }

        /// <summary>
        /// xUnit calls this after every test in this class.
        /// </summary>
        public void Dispose()
        {
            foreach (Process helper in Helpers())
                helper.Kill();
        }

        [Fact]
        public void CountersJoinTwoSwappedHalvesEachWithItsOwnClamp()
        {
            // The expected values show the layout of each pair: the register at the lower number
            // gives the low 16 bits and the next one gives the high 16 bits, e.g. 5678 at 100 and
            // 1234 at 101 give 0x12345678.
            Card("card 58", "reg 58 04 100 5678", "reg 58 04 101 1234",
                "reg 58 04 102 0001", "reg 58 04 103 3000", "reg 58 08 103 3000",
                "reg 58 04 112 0001", "reg 58 04 113 0012", "reg 58 08 113 0012",
                "reg 58 04 160 0001", "reg 58 04 161 0002", "reg 58 04 162 0003", "reg 58 04 163 0004",
                "link 58 04 1", "link 58 06 2");

            Assert.Equal(0x12345678u, card.GetRxGoodOctetsA(0x58));
            Assert.Equal(0u, card.GetRxBadOctetsA(0x58));
            Assert.Equal(0x30000000u, card.GetRxBadOctetsB(0x58));
            Assert.Equal(0u, card.GetRxErrA(0x58));
            Assert.Equal(0x00120000u, card.GetRxErrB(0x58));
            Assert.Equal(new byte[] { 1, 2 }, new[] { card.GetLinkStatusA(0x58), card.GetLinkStatusB(0x58) });
            // Card 58 is listed and answers 1; 59 is not listed and answers 0.
            Assert.Equal(new[] { 1, 0 }, new[] { card.GetMdioBusStatus(0x58), card.GetMdioBusStatus(0x59) });
            // 160 and 161 give 0x00020001 (161 is the high half), and 162 and 163 give 0x00040003.
            Assert.Equal(new[] { 0x00020001u, 0x00040003u }, new[] { card.GetPriqDropA(0x58), card.GetEarlyDropA(0x58) });
        }

        [Fact]
        public void ModeComesFromTheLowGpioBits()
        {
            // Each pair is a gpio byte and the expected current, PRP, HSR and faulty values joined
            // as digits; for example, FC gives current mode 2, PRP 0, HSR 1, faulty 0.
            foreach (string[] gpio in new[] { new[] { "FF", "1100" }, new[] { "FC", "2010" }, new[] { "F9", "1001" } })
            {
                Card("card 58", "gpio 58 " + gpio[0]);
                Assert.Equal(gpio[1], string.Concat(card.GetCurrMode(0x58), card.GetPrpMode(0x58), card.GetHsrMode(0x58), card.GetFaultyMode(0x58)));
            }
        }

        [Fact]
        public void UpdateSharedMemoryWritesTheWholeSnapshotIntoTheNamedMapping()
        {
            IntPtr mapping = IntPtr.Zero;
            card.CreateSharedMemory(ref mapping, "Global\\VellaNoTestMapping");
            VellaNoClass.PRP_VALUE value = new VellaNoClass.PRP_VALUE { rxGoodOctetsA = 7, earlyDropB = 9, currMode = 2 };
            card.UpdateSharedMemory(mapping, value);
            // After UpdateSharedMemory returns, no view of the mapping may remain in this
            // process's address space.
            Assert.DoesNotContain(File.ReadAllLines("/proc/self/maps"), line => line.Contains("Global_VellaNoTestMapping"));
            card.CloseSharedMemory(mapping);

            // The named mapping appears under /dev/shm with its backslash turned into an
            // underscore, and the file remains after the handle is closed.
            byte[] snapshot = File.ReadAllBytes("/dev/shm/Global_VellaNoTestMapping");
            Assert.Equal(Marshal.SizeOf(value), snapshot.Length);
            Assert.Equal(new uint[] { 7, 9 }, new[] { Field(snapshot, "rxGoodOctetsA"), Field(snapshot, "earlyDropB") });
            Assert.Equal(2, Mode(snapshot));
        }

        [Fact]
        public void ScanFindsTheCardsAndKeepsTheirMaskInTheRegistry()
        {
            Card("card 58", "card 5A");
            // The two cards give the mask 5, that is, bits 0 and 2, which must also be stored as
            // ExistModuleCard.
            Assert.Equal(0x5, new Worker().ScanExistingModuleCard());
            Assert.Equal(5, Registry.GetValue(ServiceKey, "ExistModuleCard", null));
        }

        [Fact]
        public void ACounterPassAddsToTheTotals()
        {
            Card("card 58", "reg 58 02 100 0003", "reg 58 08 100 0100");
            VellaNoClass.PRP_VALUE value = new VellaNoClass.PRP_VALUE();
            Worker worker = new Worker();
            worker.UpdateCounterWithIndex(0, ref value);
            worker.UpdateCounterWithIndex(0, ref value);
            // Each pass adds the card's values: 3 + 3 gives 6 for I, and 0x100 + 0x100 gives 512
            // for B, while A stays 0.
            Assert.Equal(new uint[] { 6, 0, 512 }, new[] { value.rxGoodOctetsI, value.rxGoodOctetsA, value.rxGoodOctetsB });
        }

        [Fact]
        public void TheServiceStartsPollsTheCardsAppliesAModeChangeAndStops()
        {
            Card("card 58", "reg 58 04 100 0010", "gpio 58 FF");
            ModeOfBoard0(1);
            // The sequence file starts at 7 so that the assertion that follows can see the service
            // reset it to 0.
            File.WriteAllText(Folder + "PrpHsrSequenceNr1.ini", "[SequenceNr]\nSeqNr=7\n");
            string mapping = "/dev/shm/Global_VellaNoFileMapObject0";
            // The mapping file is deleted first, so its reappearance shows this service run
            // created it.
            File.Delete(mapping);

            using (Process service = Mono("scm.exe", true))
            {
                Assert.True(SelleMexSession.WaitFor(() => File.Exists(mapping) && Ini("PrpHsrConfiguration.ini").Contains("Count=1")));
                Assert.Contains("SeqNr=0", Ini("PrpHsrSequenceNr1.ini"));

                // The worker waits a minute before it starts the helper and polls.
                uint total = 0;
                // Allows up to 90 one-second waits, which covers the worker's one-minute delay
                // before its first poll.
                for (int i = 0; i < 90 && total == 0; i++)
                {
                    System.Threading.Thread.Sleep(1000);
                    total = Field(File.ReadAllBytes(mapping), "rxGoodOctetsA");
                }
                // A further rise after the first nonzero total shows that the polling keeps going.
                Assert.True(SelleMexSession.WaitFor(() => Field(File.ReadAllBytes(mapping), "rxGoodOctetsA") > total));
                Assert.Equal(1, Mode(File.ReadAllBytes(mapping)));
                Assert.Single(Helpers());
                // This id is kept so that a restart of the helper after the mode change can be
                // told apart from the same process living on.
                int helper = Helpers()[0].Id;

                ModeOfBoard0(2);
                Assert.True(SelleMexSession.WaitFor(() => Mode(File.ReadAllBytes(mapping)) == 2));
                Assert.Contains("PrpCard0=hsr", Ini("PrpHsrConfiguration.ini"));
                Assert.True(SelleMexSession.WaitFor(() => Helpers().Length == 1 && Helpers()[0].Id != helper));

                // scm.exe stops its services once a line arrives on its standard input.
                service.StandardInput.WriteLine();
                Assert.True(service.WaitForExit(10000));
                Assert.Empty(Helpers());
            }
        }

        [Fact]
        public void AStopWithinTheFirstMinuteEndsAtOnceAndAMissingModeAppliesNone()
        {
            Card("card 58", "gpio 58 F9");
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\Selmeria\VellaNo"))
            {
                // Passing false means no exception is thrown if the value is already missing.
                key.DeleteValue("ModeOfBoard0", false);
                key.Flush();
            }

            using (Process service = Mono("scm.exe", false))
            {
                // The worker has read the mode when it looks up the adapters.
                string line;
                // Reads output until the line mentioning WMI, or the end of the stream, so the
                // stop below arrives while the worker is still in its first minute.
                while ((line = service.StandardOutput.ReadLine()) != null && !line.Contains("WMI")) { }
                Assert.NotNull(line);

                service.StandardInput.WriteLine();
                Assert.True(service.WaitForExit(10000));
                Assert.Empty(Helpers());
                // The state file still holds the gpio line as written, so the service wrote no
                // mode to the card.
                Assert.Contains("gpio 58 F9", File.ReadAllText(Folder + "mxgpio.state"));
            }
        }

        [Fact]
        public void InstallingAsksTheShellToStartTheService()
        {
            using (Process installutil = Mono("/usr/lib/mono/4.5/installutil.exe VellaNoSvc.exe", false))
            {
                string output = installutil.StandardOutput.ReadToEnd();
                installutil.WaitForExit();
                // The install output must contain the command line that starts the service through
                // the command shell.
                Assert.Contains("cmd.exe /C sc start VellaNoService", output);
            }
        }

        /// <summary>
        /// Runs a program under Mono in the service's folder, with the command-shell stand-in on
        /// PATH; its output is read, or dropped when it is long-running.
        /// </summary>
        private static Process Mono(string arguments, bool dropOutput)
        {
            string root = Folder;
            // Walks up from the test folder until it finds a folder holding stubs/cmd.
            while (!Directory.Exists(Path.Combine(root, "stubs", "cmd")))
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            ProcessStartInfo start = new ProcessStartInfo("mono", arguments)
            {
                WorkingDirectory = Folder,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            };
            // That folder goes first on PATH, so the child's cmd.exe calls resolve to it before
            // anything else.
            start.EnvironmentVariables["PATH"] = Path.Combine(root, "stubs", "cmd") + ":" + Environment.GetEnvironmentVariable("PATH");
            Process process = Process.Start(start);
            // A long-running child's output is drained in the background, so it never blocks on a
            // full pipe while nothing reads it.
            if (dropOutput)
            {
                process.OutputDataReceived += (sender, e) => { };
                process.BeginOutputReadLine();
            }
            return process;
        }
    }
}
