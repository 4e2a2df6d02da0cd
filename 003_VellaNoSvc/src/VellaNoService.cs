/*
 * Runs a Windows service that probes module cards by slave address, publishes their counters into
 * named shared memory, and keeps each card's PRP/HSR mode in step with the registry. OnStart
 * resets three sequence-number INI files and starts a Worker thread; OnStop kills every
 * PRPSupervisionFrame process, asks the worker to stop and joins it. The worker probes ten
 * addresses into a bit mask, creates one mapping per present card, applies each mode and records
 * adapter GUIDs in PrpHsrConfiguration.ini. It then waits up to a minute, starts the supervision
 * helper and polls each card into a PRP_VALUE that it writes to that card's mapping, closing the
 * mappings once polling ends.
 */
using System;
using System.IO;
using System.Text;
using System.ServiceProcess;
using System.Threading;
using System.ComponentModel;
using System.Diagnostics;
using System.Management;
using Microsoft.Win32;
using Utility.ModifyRegistry;
using vellano;

namespace VellaNoSvc
{
    /// <summary>
    /// Service shell only: the hardware work runs on the Worker thread started from OnStart.
    /// </summary>
    public class VellaNoService : ServiceBase
    {
        /// <summary>
        /// Both fields are set in OnStart and used in OnStop, so OnStop expects OnStart to have run
        /// first.
        /// </summary>
        private Worker workerObject;
        private Thread workerThread;

        public string folderPath;

        private System.ComponentModel.IContainer components;
        private IntPtr hFile = IntPtr.Zero;

        private VellaNoClass vellaNo = new VellaNoClass();

        public VellaNoService()
        {
            InitializeComponent();
        }

        protected override void OnStart(string[] args)
        {
            // File paths below are built by appending file names directly to this directory.
            folderPath = AppDomain.CurrentDomain.BaseDirectory;
            Console.WriteLine("folderPath = {0}", folderPath);

            //create sequence number file
            for (int i=0; i<3; i++)
            {
                // Writes SeqNr=0 under [SequenceNr] in PrpHsrSequenceNr0.ini,
                // PrpHsrSequenceNr1.ini and PrpHsrSequenceNr2.ini, so each count starts from zero
                // on every service start; the Win32 call creates a file that is absent.
                Win32Calls.WritePrivateProfileString("SequenceNr", "SeqNr",
                        "0", String.Format("{0}{1}", folderPath, "PrpHsrSequenceNr" + i + ".ini"));
            }

            // Relative paths, such as the bare executable names used by ConfigurePrpHsrMode, are
            // resolved against the current directory, which is set here to the install folder.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory); 
            // Create the worker thread object. This does not start
            // the thread.
            workerObject = new Worker();
            // DoWork holds the worker's whole life: scan, setup, wait, polling and cleanup.
            workerThread = new Thread(workerObject.DoWork);

            // Start the worker thread.
            workerThread.Start();
            Console.WriteLine("main thread: Starting worker thread...");

            // Loop until worker thread activates.
            while (!workerThread.IsAlive) ;
        }

        /// <summary>
        /// The order matters: helper processes are killed first, then RequestStop sets the flag and
        /// event, which also ends the one-minute wait in DoWork, and Join blocks until DoWork has
        /// closed its mappings and returned.
        /// </summary>
        protected override void OnStop()
        {
           // Matching is by process name without the .exe extension, so every running
           // PRPSupervisionFrame instance is ended, whoever started it.
           Process[] prcsPrpSupervisionFrame = Process.GetProcessesByName("PRPSupervisionFrame");

            foreach (Process prc in prcsPrpSupervisionFrame)
            {
                prc.Kill();
            }

            // Request that the worker thread stop itself.
            workerObject.RequestStop();

            // Use the Join method to block the current thread 
            // until the object's thread terminates.
            workerThread.Join();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The name matches the ServiceName given in ProjectInstaller.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.ServiceName = "VellaNoService";
        }
    }

    /// <summary>
    /// Arrays here indexed by board number (0 to 9, the bit position in existModuleCard) are
    /// hFileArr and currentPrpMode; pcibusLocation and the INI keys use moduleCardIndex, a card's
    /// rank among the present cards.
    /// </summary>
    public class Worker
    {
        /// <summary>
        /// Bit i is set when the address SMBUS_SLAVE_ADDRESS + i answered; a mask of 0x5 means
        /// boards 0 and 2 are present.
        /// </summary>
        private int existModuleCard = 0;
        /// <summary>
        /// With mask 0x5, board 0 gets rank 0 and board 2 gets rank 1; the poll loop resets it to 0
        /// on every pass.
        /// </summary>
        private int moduleCardIndex = 0;
        /// <summary>
        /// Number of set bits in the mask, counted while the mappings are created; it is written as
        /// PRPCardCount and passed as the argument to PRPSupervisionFrame.exe.
        /// </summary>
        private int moduleCardCount = 0;

        /// <summary>
        /// Board i is reached at this base plus i, so board 3 uses 0x5B.
        /// </summary>
        public byte SMBUS_SLAVE_ADDRESS = 0x58;

        public string folderPath;

        /// <summary>
        /// _shouldStop ends the poll loop and stopRequested wakes the one-minute wait; RequestStop
        /// sets both from the service thread, and volatile makes the poll loop see the new flag
        /// value.
        /// </summary>
        private volatile bool _shouldStop;
        private ManualResetEvent stopRequested = new ManualResetEvent(false);

        /// <summary>
        /// hFileArr keeps each board's mapping handle for the poll loop and the final close;
        /// currentPrpMode keeps the last mode applied, so UpdatePrpHsrMode acts only on a change.
        /// </summary>
        private IntPtr[] hFileArr = new IntPtr[10];
        private int[] currentPrpMode = new int[10];

        private VellaNoClass vellaNo = new VellaNoClass();

        private IntPtr ipHMutex = new IntPtr(0);

        /// <summary>
        /// Three slots, filled from [Location] Location0 to Location2 in PrpHsrConfiguration.ini
        /// and indexed by rank.
        /// </summary>
        StringBuilder[] pcibusLocation = new StringBuilder[3];

        public void DoWork()
        {
            int i = 0;
            int temp = 0;
            bool createdNew;

            // One record per board, kept across poll passes; most Update methods add into its
            // fields, so the totals grow from these zeroed starting values.
            VellaNoClass.PRP_VALUE[] prpValue = new VellaNoClass.PRP_VALUE[10];

            Array.Clear(prpValue, 0, prpValue.Length);

            Console.WriteLine("worker thread: starting...");

            folderPath = AppDomain.CurrentDomain.BaseDirectory;

                Mutex m = new Mutex(false, "Global\\VellaNoSvcMutex", out createdNew);

            // ScanExistingModuleCard also stores the mask through SetExistModuleCard before
            // returning it.
            existModuleCard = ScanExistingModuleCard();

            {
                for (i=0; i<3; i++){
                    pcibusLocation[i] = new StringBuilder(255);
                    // A missing key yields the empty default; the buffer holds at most 254
                    // characters plus the terminator.
                    Win32Calls.GetPrivateProfileString("Location", "Location" + i.ToString(),
                    "", pcibusLocation[i], 255, folderPath + "PrpHsrConfiguration.ini");
                }

                //Create File Mapping
                for (i=0; i<10; i++)            
                {   
                    // Shifting and masking tests bit i: mask 0x6 with i = 1 gives 3 & 1 = 1, so
                    // board 1 is present.
                    temp = existModuleCard >> i;
                    temp &= 0x1;

                    if (temp == 1){
                        Console.WriteLine("Found module card, boardIndex = {0}\n", i);                   

                        hFileArr[i] = IntPtr.Zero;
                        // The mapping is named Global\VellaNoFileMapObject{i} after the board
                        // number, not the rank, so board 2 uses ...Object2 even when it is the
                        // only card.
                        CreateFileMappingWithIndex(i, ref hFileArr[i]);    
                        
                        moduleCardCount++;
                    }
                }

                // The count is written only after every present card has been counted.
                Win32Calls.WritePrivateProfileString("PRPCardCount", "Count",
                moduleCardCount.ToString(), String.Format("{0}{1}", folderPath, "PrpHsrConfiguration.ini"));

                for (i=0; i<10; i++){            
                    temp = existModuleCard >> i;

                    temp &= 0x1;

                    if (temp == 1){
                        Console.WriteLine("Found module card, boardIndex = {0}\n", i);

                        // The mode from the registry is applied once here, and currentPrpMode is
                        // then seeded with it, so the poll loop restarts the helper only when the
                        // setting changes later.
                        ConfigurePrpHsrMode(i);
                        
                        currentPrpMode[i] = GetRegistrySetting(i);

                        try
                        {
                            // Finds the signed driver whose Location contains "PCI bus " plus this
                            // rank's configured location (location 3 matches "PCI bus 3, device 0,
                            // function 0"), then the network adapter whose PNPDeviceID equals that
                            // driver's DeviceID, and stores the adapter GUID under [GUID]
                            // PrpCard{rank}.
                            ManagementObjectSearcher mosPNPSignedDrvNK = new ManagementObjectSearcher("select * FROM Win32_PnPSignedDriver");
                            foreach (ManagementObject moPNPSignedDrvNK in mosPNPSignedDrvNK.Get())
                            {
                                if (moPNPSignedDrvNK["Location"] != null && 
                                    moPNPSignedDrvNK["Location"].ToString().Contains("PCI bus " + pcibusLocation[moduleCardIndex].ToString()))
                                {
                                    ManagementObjectSearcher mosNetworkAdapterNK = new ManagementObjectSearcher("select * FROM Win32_NetworkAdapter");
                                    foreach (ManagementObject moNetworkAdapterNK in mosNetworkAdapterNK.Get())
                                    {
                                        if (moNetworkAdapterNK["PNPDeviceID"] != null &&
                                            moNetworkAdapterNK["PNPDeviceID"].ToString().CompareTo(moPNPSignedDrvNK["DeviceID"].ToString()) == 0)
                                        {
                                            // Trim('{') removes opening braces only, so a GUID
                                            // read as {X} is stored as X}.
                                            Win32Calls.WritePrivateProfileString("GUID", "PrpCard" + moduleCardIndex, moNetworkAdapterNK["GUID"].ToString().Trim('{'),
                                            String.Format("{0}{1}", folderPath, "PrpHsrConfiguration.ini"));                                       
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // A WMI failure is logged and skipped, and the rank still advances
                            // below, so the next card keeps its own INI keys.
                            Console.WriteLine("An error occurred while querying for WMI data: " + ex.Message);
                        }    
                        moduleCardIndex++;
                    }
                }
               
                // The helper and the polling loop start only after this one-minute pause, which a
                // stop request ends at once.
                stopRequested.WaitOne(60000);

                {  
                    string strargExe = string.Empty;

                    strargExe = String.Format("{0}{1}", folderPath, "PRPSupervisionFrame.exe");

                    // A stop that arrived during the wait leaves the helper unstarted.
                    if (!_shouldStop)
                        ExecuteProgramWithoutWait(strargExe, moduleCardCount.ToString());

                    while (!_shouldStop)
                    {                       
                        // Restarting the rank on each pass gives every card the same rank it had
                        // during setup.
                        moduleCardIndex = 0;
                        for (i=0; i<10; i++)
                        {                  
                            temp = existModuleCard >> i;

                            temp &= 0x1;

                            if (temp == 1)
                            {
                                // A mode change is handled before the card's registers are read;
                                // the 100 ms pause separates the two.
                                UpdatePrpHsrMode(i, moduleCardIndex++);

                                Thread.Sleep(100);

                                // Link status and current mode replace the old values, while the
                                // counter updates add each new reading to the running totals.
                                UpdateLinkStatus(i, ref prpValue[i]);                      

                                UpdateCounterWithIndex(i, ref prpValue[i]);
                                
                                UpdateRxErr(i, ref prpValue[i]);

                                UpdateRxWrongLan(i, ref prpValue[i]);
                                
                                UpdateRxDuplicate(i, ref prpValue[i]);
                                
                                UpdateTxOctets(i, ref prpValue[i]);
                                
                                UpdateCurrentMode(i, ref prpValue[i]);
                                
                                // The record is copied into this board's mapping once per pass.
                                UpdateFileMapping(hFileArr[i], prpValue[i]);
                            }
                        }
                    }

                    // Reached when the loop ends or when a stop came during the wait; only boards
                    // whose bit is set have a mapping to close.
                    for (i=0; i<10; i++)
                    {
                        temp = existModuleCard >> i;

                        temp &= 0x1;

                        if (temp == 1)
                        {
                            //Close File Mapping
                            CloseFileMapping(hFileArr[i]);
                        }        
                    }
                }
            }
        }

        /// <summary>
        /// The event lets a pending WaitOne return before its minute is up; the flag ends the poll
        /// loop after its current pass.
        /// </summary>
        public void RequestStop()
        {
            _shouldStop = true;
            stopRequested.Set();
        }

        /// <summary>
        /// Probes boards 0 to 9 at base + i, and a GetMdioBusStatus result of exactly 1 sets bit i:
        /// answers at 0x58 and 0x5A give mask 0x5.
        /// </summary>
        public int ScanExistingModuleCard()
        {
            int i = 0;
            int temp = 0;
            int existModuleCardIndicator = 0;
            byte smbusSlaveAddress = SMBUS_SLAVE_ADDRESS;

            VellaNoClass vellaNo = new VellaNoClass();

            for (i=0; i<10; i++){
                smbusSlaveAddress = (byte)(SMBUS_SLAVE_ADDRESS + i); //Different module card contains different Slave Address
                temp = vellaNo.GetMdioBusStatus(smbusSlaveAddress);
                if (temp == 1)
                {
                    existModuleCardIndicator |= (1<<i);
                }
            }

            // Prints the mask in hexadecimal, e.g. 3FF when all ten boards answer.
            Console.WriteLine("existModuleCard = {0:X}\n", existModuleCardIndicator);
            SetExistModuleCard(existModuleCardIndicator);

            return existModuleCardIndicator;
        }

        /// <summary>
        /// Blocks the calling thread until the program exits, so a mode tool finishes before the
        /// INI entry is written and the helper is restarted.
        /// </summary>
        public void ExecuteProgram(string progName, string arguments)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.Arguments = arguments;
            startInfo.FileName = progName;
            startInfo.CreateNoWindow = false;

            using (Process exeProcess = Process.Start(startInfo))
            {
                exeProcess.WaitForExit();
                int exitCode = exeProcess.ExitCode;
            }
        }

        /// <summary>
        /// Starts the program hidden and returns at once; disposing the Process object frees only
        /// the handle, and the program keeps running.
        /// </summary>
        public void ExecuteProgramWithoutWait(string progName, string arguments)
        {
            Process proc = new Process(); 
            proc.StartInfo = new ProcessStartInfo(progName, arguments); 
            proc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            proc.Start();
            proc.Dispose();
        }

        public void StopProgram(Process process)
        {           
            process.Kill();
        }

        /// <summary>
        /// Returns 0 in every case; any handle comes back through hFile, which DoWork passes as an
        /// element of hFileArr.
        /// </summary>
        public int CreateFileMappingWithIndex(int boardIndex, ref IntPtr hFile)
        {          
            Console.WriteLine(String.Format("Global\\VellaNoFileMapObject{0}", boardIndex));

            vellaNo.CreateSharedMemory(ref hFile, String.Format("Global\\VellaNoFileMapObject{0}", boardIndex));

            return 0;
        }

        /// <summary>
        /// Called once per card on every poll pass; the record is passed by value.
        /// </summary>
        public int UpdateFileMapping(IntPtr hFile, VellaNoClass.PRP_VALUE prpValue)
        {
            vellaNo.UpdateSharedMemory(hFile, prpValue);

            return 0;
        }


        public int CloseFileMapping(IntPtr hFile)
        {
            vellaNo.CloseSharedMemory(hFile);

            return 0;
        }

        /// <summary>
        /// Each counter method forms the board address as base + index and adds the latest reading
        /// to the total, so a reading of 100 on a total of 250 gives 350; cardIndex is overwritten,
        /// not summed.
        /// </summary>
        public int UpdateCounterWithIndex(int boardIndex, ref VellaNoClass.PRP_VALUE prpValue)
        {
            byte smbusSlaveAddress = SMBUS_SLAVE_ADDRESS;
            smbusSlaveAddress = (byte)(smbusSlaveAddress + boardIndex);
            
            prpValue.cardIndex = vellaNo.GetCardIndex();
            prpValue.rxGoodOctetsI += vellaNo.GetRxGoodOctetsI(smbusSlaveAddress);
            prpValue.rxGoodOctetsA += vellaNo.GetRxGoodOctetsA(smbusSlaveAddress);       
            prpValue.rxGoodOctetsB += vellaNo.GetRxGoodOctetsB(smbusSlaveAddress);

            return 0;
        }

        /// <summary>
        /// Same pattern for the receive error counts on I, A and B.
        /// </summary>
        public int UpdateRxErr(int boardIndex, ref VellaNoClass.PRP_VALUE prpValue)
        {
            byte smbusSlaveAddress = SMBUS_SLAVE_ADDRESS;
            smbusSlaveAddress = (byte)(smbusSlaveAddress + boardIndex);

            prpValue.rxErrI += vellaNo.GetRxErrI(smbusSlaveAddress);            
            prpValue.rxErrA += vellaNo.GetRxErrA(smbusSlaveAddress);            
            prpValue.rxErrB += vellaNo.GetRxErrB(smbusSlaveAddress); 

            return 0;
        }
        public int UpdateRxWrongLan(int boardIndex, ref VellaNoClass.PRP_VALUE prpValue)
        {
            byte smbusSlaveAddress = SMBUS_SLAVE_ADDRESS;
            smbusSlaveAddress = (byte)(smbusSlaveAddress + boardIndex);

            prpValue.rxWronglanI += vellaNo.GetRxWrongLanI(smbusSlaveAddress);
            prpValue.rxWronglanA += vellaNo.GetRxWrongLanA(smbusSlaveAddress);
            prpValue.rxWronglanB += vellaNo.GetRxWrongLanB(smbusSlaveAddress); 

            return 0;
        }

        public int UpdateRxDuplicate(int boardIndex, ref VellaNoClass.PRP_VALUE prpValue)
        {
            byte smbusSlaveAddress = SMBUS_SLAVE_ADDRESS;
            smbusSlaveAddress = (byte)(smbusSlaveAddress + boardIndex);

            prpValue.rxDuplicateI += vellaNo.GetRxDuplicateI(smbusSlaveAddress);
            prpValue.rxDuplicateA += vellaNo.GetRxDuplicateA(smbusSlaveAddress);      
            prpValue.rxDuplicateB += vellaNo.GetRxDuplicateB(smbusSlaveAddress); 

            return 0;
        }

        public int UpdateTxOctets(int boardIndex, ref VellaNoClass.PRP_VALUE prpValue)
        {
            byte smbusSlaveAddress = SMBUS_SLAVE_ADDRESS;
            smbusSlaveAddress = (byte)(smbusSlaveAddress + boardIndex);

            prpValue.txOctetsI += vellaNo.GetTxOctetsI(smbusSlaveAddress);                 
            prpValue.txOctetsA += vellaNo.GetTxOctetsA(smbusSlaveAddress);                     
            prpValue.txOctetsB += vellaNo.GetTxOctetsB(smbusSlaveAddress); 

            return 0;
        }

        /// <summary>
        /// Rereads the registry on every poll. On a change it kills every PRPSupervisionFrame, runs
        /// SetPrpMode.exe for 1 or SetHsrMode.exe for 2 from the install folder and waits for it,
        /// writes prp or hsr under [Mode] PrpCard{rank}, and then restarts the helper.
        /// </summary>
        public int UpdatePrpHsrMode(int boardIndex, int moduleCardIndex)
        {
            int mode = 0; 

            mode = GetRegistrySetting(boardIndex);
            
            Console.WriteLine("prpHsrMode = {0}\n", mode);

            string strargExe = string.Empty;

            if (currentPrpMode[boardIndex] != mode)
            {
                //Close PRPSupervisionFrame.exe
                {
                    Process[] prcsPrpSupervisionFrame = Process.GetProcessesByName("PRPSupervisionFrame");

                    foreach (Process prc in prcsPrpSupervisionFrame)
                    {
                        prc.Kill();
                        prc.Dispose();
                    }
                }

                //Set PRP or HSR mode
                if (mode == 1)
                {
                    strargExe = String.Format("{0}{1}", folderPath, "SetPrpMode.exe");
                    ExecuteProgram(strargExe, String.Format("{0}", boardIndex));

                    Win32Calls.WritePrivateProfileString("Mode", "PrpCard" + moduleCardIndex, "prp",
                    String.Format("{0}{1}", folderPath, "PrpHsrConfiguration.ini"));
                }
                
                if (mode == 2)
                {
                    strargExe = String.Format("{0}{1}", folderPath, "SetHsrMode.exe");
                    ExecuteProgram(strargExe, String.Format("{0}", boardIndex));

                    Win32Calls.WritePrivateProfileString("Mode", "PrpCard" + moduleCardIndex, "hsr",
                    String.Format("{0}{1}", folderPath, "PrpHsrConfiguration.ini"));
                }

                //Restart PRPSupervisionFrame.exe
                strargExe = String.Format("{0}{1}", folderPath, "PRPSupervisionFrame.exe");
                // The helper is restarted for any changed value, including ones other than 1 and
                // 2, which run no tool.
                ExecuteProgramWithoutWait(strargExe, moduleCardCount.ToString());

                // Recording the mode keeps the same change from being applied again on the next
                // pass.
                currentPrpMode[boardIndex] = mode; //Update current PRP/HSR mode

            }
            
            return 0;
        }

        /// <summary>
        /// Link status values replace the previous ones rather than accumulating.
        /// </summary>
        public int UpdateLinkStatus(int boardIndex, ref VellaNoClass.PRP_VALUE prpValue)
        {
            byte smbusSlaveAddress = SMBUS_SLAVE_ADDRESS;
            smbusSlaveAddress = (byte)(smbusSlaveAddress + boardIndex);

            prpValue.linkStatusA = vellaNo.GetLinkStatusA(smbusSlaveAddress);
            prpValue.linkStatusB = vellaNo.GetLinkStatusB(smbusSlaveAddress);

            return 0;
        }

        public int UpdateCurrentMode(int boardIndex, ref VellaNoClass.PRP_VALUE prpValue)
        {
            byte smbusSlaveAddress = SMBUS_SLAVE_ADDRESS;
            smbusSlaveAddress = (byte)(smbusSlaveAddress + boardIndex);

            prpValue.currMode = vellaNo.GetCurrMode(smbusSlaveAddress);

            return 0;
        }

        /// <summary>
        /// The startup variant runs the tool by bare name and writes no [Mode] entry, which appears
        /// only after a later change; values other than 1 and 2 do nothing.
        /// </summary>
        public int ConfigurePrpHsrMode(int boardIndex)
        {
            int mode = 0;

            mode = GetRegistrySetting(boardIndex);

            Console.WriteLine("prpHsrMode = {0}\n", mode);

            if (mode == 1)
            {
                ExecuteProgram("SetPrpMode.exe", String.Format("{0}", boardIndex));
            }

            if (mode == 2)
            {
                ExecuteProgram("SetHsrMode.exe", String.Format("{0}", boardIndex));
            }
     
            return 0;
        }

        /// <summary>
        /// Reads the HKLM value ModeOfBoard{boardIndex}. The cast requires a DWORD value; a missing
        /// value reads as 0, which applies no mode. The key is there once the card scan has
        /// stored its mask.
        /// </summary>
        public int GetRegistrySetting(int boardIndex)
        {
            var      keySelmeriaInfo = "Software\\Selmeria\\VellaNo";

            RegistryKey key = Registry.LocalMachine.OpenSubKey(keySelmeriaInfo);
        
            var value = String.Format("ModeOfBoard{0}", boardIndex);
            int iPrpHsr = (int) key.GetValue(value, 0);
            key.Close();
            
            return iPrpHsr;
        }

        /// <summary>
        /// Called from ScanExistingModuleCard after each scan, writing the mask as ExistModuleCard.
        /// </summary>
        public void SetExistModuleCard(int existModuleCard)
        {
            ModifyRegistry modifyRegistry = new ModifyRegistry();
            modifyRegistry.Write("ExistModuleCard", existModuleCard);
        }
    }
}
