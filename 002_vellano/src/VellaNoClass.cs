using System;
using System.Runtime.InteropServices;

namespace vellano
{
	/// <summary>
	/// Apart from securityAttributes the class keeps no state between calls, and each getter makes
	/// its own native calls. A snapshot built from many getters is therefore a series of separate
	/// reads taken one after another, not one capture made at a single moment.
	/// </summary>
	public class VellaNoClass
	{
	 	/// <summary>
	 	/// PHY addresses for the native GetLinkStatus entry: LANA (4) is used by GetLinkStatusA and
	 	/// LANB (6) by GetLinkStatusB. The binary literals show that the two differ only in bit 1.
	 	/// </summary>
	 	public byte PHY_ADDR_LANA = 0b00000100;
	 	public byte PHY_ADDR_LANB = 0b00000110;
	 	public byte PHY_ADDR_INTERLINK = 0b00000111;
	 	/// <summary>
	 	/// GPIO mode patterns, of which only the low three bits are ever compared after the native
	 	/// GPIO word is masked with 0x7: PRP gives 7 (0xFF &amp; 7), HSR gives 4 (0xFC &amp; 7) and
	 	/// FAULT gives 1 (0xF9 &amp; 7). The upper five bits of each pattern play no part in any
	 	/// comparison in this class.
	 	/// </summary>
	 	public byte GPIO_MODE_PRP = 0xFF;
	 	public byte GPIO_MODE_HSR = 0xFC;
	 	public byte GPIO_MODE_FAULT = 0xF9;
	 	/// <summary>
	 	/// Command code that GetCurrMode, GetPrpMode, GetHsrMode and GetFaultyMode hand to the
	 	/// native GetGpioData; all four read the same GPIO word through it.
	 	/// </summary>
	 	public byte CMD_CODE_GET_GPIO_DATA_LOW = 0xC6;
	 	
	 	/// <summary>
	 	/// Shared by CreateSharedMemory, which sets its length and inheritance flag and passes it
	 	/// to the namespace and mapping calls, and CloseSharedMemory, which frees its security
	 	/// descriptor if one is present. Because it is an instance field, create and close must run
	 	/// on the same instance for close to see the same descriptor pointer.
	 	/// </summary>
	 	private Win32.SECURITY_ATTRIBUTES securityAttributes = new Win32.SECURITY_ATTRIBUTES();

	 	public byte PORTSEL_INTERLINK_PORT = 0x02;
	 	public byte PORTSEL_PORTA = 0x04;
	 	public byte PORTSEL_PORTB = 0x08;

	 	/// <summary>
	 	/// Counter register offsets come in low/high pairs, with the high word always at the low
	 	/// offset plus one. Receive counters take 0x100 to 0x127, transmit counters 0x140 to 0x149
	 	/// and the two drop counters 0x160 to 0x163. Every getter reads the _L offset first and the
	 	/// _H offset second and combines them as high * 65536 + low.
	 	/// </summary>
	 	public int CNT_CFG_REG_OFFSET_RX_GOOD_OCTETS_L = 0x100;
	 	public int CNT_CFG_REG_OFFSET_RX_GOOD_OCTETS_H = 0x101;
	 	public int CNT_CFG_REG_OFFSET_RX_BAD_OCTETS_L = 0x102;
	 	public int CNT_CFG_REG_OFFSET_RX_BAD_OCTETS_H = 0x103;
	 	public int CNT_CFG_REG_OFFSET_RX_UNICAST_L = 0x104;
	 	public int CNT_CFG_REG_OFFSET_RX_UNICAST_H = 0x105;
	 	public int CNT_CFG_REG_OFFSET_RX_BROADCAST_L = 0x106;
	 	public int CNT_CFG_REG_OFFSET_RX_BROADCAST_H = 0x107;
	 	public int CNT_CFG_REG_OFFSET_RX_MULTICAST_L = 0x108;
	 	public int CNT_CFG_REG_OFFSET_RX_MULTICAST_H = 0x109;
	 	public int CNT_CFG_REG_OFFSET_RX_UNDERSIZE_L = 0x10A;
	 	public int CNT_CFG_REG_OFFSET_RX_UNDERSIZE_H = 0x10B;
	 	public int CNT_CFG_REG_OFFSET_RX_FRAGMENTS_L = 0x10C;
	 	public int CNT_CFG_REG_OFFSET_RX_FRAGMENTS_H = 0x10D;
	 	public int CNT_CFG_REG_OFFSET_RX_OVERSIZE_L = 0x10E;
	 	public int CNT_CFG_REG_OFFSET_RX_OVERSIZE_H = 0x10F;
	 	public int CNT_CFG_REG_OFFSET_RX_JABBER_L = 0x110;
	 	public int CNT_CFG_REG_OFFSET_RX_JABBER_H = 0x111;
	 	public int CNT_CFG_REG_OFFSET_RX_ERR_L = 0x112;
	 	public int CNT_CFG_REG_OFFSET_RX_ERR_H = 0x113;
	 	public int CNT_CFG_REG_OFFSET_RX_CRC_L = 0x114;
	 	public int CNT_CFG_REG_OFFSET_RX_CRC_H = 0x115;
	 	public int CNT_CFG_REG_OFFSET_RX_64_L = 0x116;
	 	public int CNT_CFG_REG_OFFSET_RX_64_H = 0x117;
	 	public int CNT_CFG_REG_OFFSET_RX_65_127_L = 0x118;
	 	public int CNT_CFG_REG_OFFSET_RX_65_127_H = 0x119;
	 	public int CNT_CFG_REG_OFFSET_RX_128_255_L = 0x11A;
	 	public int CNT_CFG_REG_OFFSET_RX_128_255_H = 0x11B;
	 	public int CNT_CFG_REG_OFFSET_RX_256_511_L = 0x11C;
	 	public int CNT_CFG_REG_OFFSET_RX_256_511_H = 0x11D;
	 	public int CNT_CFG_REG_OFFSET_RX_512_1023_L = 0x11E;
	 	public int CNT_CFG_REG_OFFSET_RX_512_1023_H = 0x11F;
	 	public int CNT_CFG_REG_OFFSET_RX_1024_1536_L = 0x120;
	 	public int CNT_CFG_REG_OFFSET_RX_1024_1536_H = 0x121;
	 	public int CNT_CFG_REG_OFFSET_RX_HSRPRP_L = 0x122;
	 	public int CNT_CFG_REG_OFFSET_RX_HSRPRP_H = 0x123;
	 	public int CNT_CFG_REG_OFFSET_RX_WRONGLAN_L = 0x124;
	 	public int CNT_CFG_REG_OFFSET_RX_WRONGLAN_H = 0x125;
	 	public int CNT_CFG_REG_OFFSET_RX_DUPLICATE_L = 0x126;
	 	public int CNT_CFG_REG_OFFSET_RX_DUPLICATE_H = 0x127;
	 	/// <summary>
	 	/// Transmit counter pairs; their getters read them through the native GetTxCounter entry,
	 	/// not GetRxCounter.
	 	/// </summary>
	 	public int CNT_CFG_REG_OFFSET_TX_OCTETS_L = 0x140;
	 	public int CNT_CFG_REG_OFFSET_TX_OCTETS_H = 0x141;
	 	public int CNT_CFG_REG_OFFSET_TX_UNICAST_L = 0x142;
	 	public int CNT_CFG_REG_OFFSET_TX_UNICAST_H = 0x143;
	 	public int CNT_CFG_REG_OFFSET_TX_BROADCAST_L = 0x144;
	 	public int CNT_CFG_REG_OFFSET_TX_BROADCAST_H = 0x145;
	 	public int CNT_CFG_REG_OFFSET_TX_MULTICAST_L = 0x146;
	 	public int CNT_CFG_REG_OFFSET_TX_MULTICAST_H = 0x147;
	 	public int CNT_CFG_REG_OFFSET_TX_HSRPRP_L = 0x148;
	 	public int CNT_CFG_REG_OFFSET_TX_HSRPRP_H = 0x149;
	 	/// <summary>
	 	/// Drop counter pairs. They sit in their own block, but GetPriqDrop* and GetEarlyDrop* read
	 	/// them through the transmit entry point.
	 	/// </summary>
	 	public int CNT_CFG_REG_OFFSET_PRIQ_DROP_L = 0x160;
	 	public int CNT_CFG_REG_OFFSET_PRIQ_DROP_H = 0x161;
	 	public int CNT_CFG_REG_OFFSET_EARLY_DROP_L = 0x162;
	 	public int CNT_CFG_REG_OFFSET_EARLY_DROP_H = 0x163;

        /// <summary>
        /// Snapshot that UpdateSharedMemory copies byte for byte into the shared mapping, so its
        /// field order fixes the layout any reader of the mapping sees; for instance txMulticast*
        /// comes before txBroadcast* here, though the broadcast register pair comes first. With the
        /// default sequential layout and natural alignment the unmanaged size is 336 bytes:
        /// cardIndex, 3 padding bytes, 81 uint counters (324 bytes), 7 status and mode bytes and 1
        /// byte of tail padding. Adding, removing or reordering fields changes that size and every
        /// offset after the change.
        /// </summary>
        public struct PRP_VALUE
        {
		 	/// <summary>
		 	/// Slot for the card index; GetCardIndex, the matching getter, returns 1.
		 	/// </summary>
		 	public byte  	cardIndex;
		 	
		 	/// <summary>
		 	/// Each counter comes as a triple with suffix I, A and B, one per port selector and per
		 	/// getter of the same name and suffix. Each slot holds the 32-bit value its getter
		 	/// joins from two byte-swapped 16-bit halves.
		 	/// </summary>
		 	public uint	rxGoodOctetsI;
		 	public uint	rxGoodOctetsA;
		 	public uint	rxGoodOctetsB;
		 	
		 	/// <summary>
		 	/// Some getters have ceilings: bad octets, unicast, broadcast, multicast, error,
		 	/// HSR/PRP and duplicate on receive, and unicast A/B, broadcast and multicast on
		 	/// transmit. For those triples a 0 can mean either a true zero count or a reading that
		 	/// was above the ceiling and was zeroed.
		 	/// </summary>
		 	public uint	rxBadOctetsI;
		 	public uint	rxBadOctetsA;
		 	public uint	rxBadOctetsB;
		 	
		 	public uint	rxUnicastI;
		 	public uint	rxUnicastA;
		 	public uint	rxUnicastB;
		 	
		 	public uint	rxBroadcastI;
		 	public uint	rxBroadcastA;
		 	public uint	rxBroadcastB;
		 	
		 	public uint	rxMulticastI;
		 	public uint	rxMulticastA;
		 	public uint	rxMulticastB;
		 	
		 	public uint	rxUndersizeI;
		 	public uint	rxUndersizeA;
		 	public uint	rxUndersizeB;
		 	
		 	public uint	rxFragementsI;
		 	public uint	rxFragementsA;
		 	public uint	rxFragementsB;
		 	
		 	public uint	rxOversizeI;
		 	public uint	rxOversizeA;
		 	public uint	rxOversizeB;
		 	
		 	public uint	rxJabberI;
		 	public uint	rxJabberA;
		 	public uint	rxJabberB;
		 	
		 	public uint	rxErrI;
		 	public uint	rxErrA;
		 	public uint	rxErrB;
		 	
		 	public uint	rxCrcI;
		 	public uint	rxCrcA;
		 	public uint	rxCrcB;
		 	
		 	public uint	rx64I;
		 	public uint	rx64A;
		 	public uint	rx64B;
		 	
		 	public uint	rx65_127I;
		 	public uint	rx65_127A;
		 	public uint	rx65_127B;
		 	
		 	public uint	rx128_255I;
		 	public uint	rx128_255A;
		 	public uint	rx128_255B;
		 	
		 	public uint	rx256_511I;
		 	public uint	rx256_511A;
		 	public uint	rx256_511B;
		 	
		 	public uint	rx512_1023I;
		 	public uint	rx512_1023A;
		 	public uint	rx512_1023B;
		 	
		 	public uint	rx1024_1536I;
		 	public uint	rx1024_1536A;
		 	public uint	rx1024_1536B;
		 	
		 	public uint	rxHsrPrpI;
		 	public uint	rxHsrPrpA;
		 	public uint	rxHsrPrpB;
		 	
		 	public uint	rxWronglanI;
		 	public uint	rxWronglanA;
		 	public uint	rxWronglanB;
		 	
		 	public uint	rxDuplicateI;
		 	public uint	rxDuplicateA;
		 	public uint	rxDuplicateB;
		 	
		 	public uint	txOctetsI;
		 	public uint	txOctetsA;
		 	public uint	txOctetsB;
		 	
		 	public uint	txUnicastI;
		 	public uint	txUnicastA;
		 	public uint	txUnicastB;
		 	
		 	public uint	txMulticastI;
		 	public uint	txMulticastA;
		 	public uint	txMulticastB;
		 	
		 	public uint	txBroadcastI;
		 	public uint	txBroadcastA;
		 	public uint	txBroadcastB;
		 	
		 	public uint	txHsrPrpI;
		 	public uint	txHsrPrpA;
		 	public uint	txHsrPrpB;
		 	
		 	/// <summary>
		 	/// Drop counters, filled from GetPriqDrop* and GetEarlyDrop*, which read them through
		 	/// the transmit entry point.
		 	/// </summary>
		 	public uint	priqDropI;
			public uint priqDropA;
			public uint priqDropB;
			
			public uint	earlyDropI;
			public uint	earlyDropA;
			public uint	earlyDropB;
			
			public byte linkSpeedI;
			public byte linkSpeedA;
			public byte linkSpeedB;
			
			/// <summary>
			/// linkStatusA and linkStatusB take the byte from GetLinkStatusA/B, which is the low 8
			/// bits of the native GetLinkStatus result.
			/// </summary>
			public byte linkStatusI;
			public byte linkStatusA;
			public byte linkStatusB;
			
			/// <summary>
			/// currMode takes GetCurrMode's encoding: 1 for the PRP GPIO pattern or any pattern
			/// that matches nothing, and 2 for the HSR pattern.
			/// </summary>
			public byte currMode;
        }

		/// <summary>
		/// Returns the MDIO bus status for a slave address; GetMdioBusStatus passes the int through
		/// unchanged.
		/// </summary>
		[DllImport("mxgpio.dll", EntryPoint = "GetMdioBusStatus", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		public static extern int _GetMdioBusStatus(byte   slaveAddr);

		/// <summary>
		/// counterOffset is narrowed to Int16 by the callers; all offsets defined above fit, the
		/// largest being 0x163.
		/// </summary>
		[DllImport("mxgpio.dll", EntryPoint = "GetRxCounter", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		public static extern int _GetRxCount(byte slaveAddr, byte portSel, Int16 counterOffset, ref ushort rxCounter);

		/// <summary>
		/// Same shape as _GetRxCount but bound to the GetTxCounter entry. It fills the 16-bit
		/// txCounter by reference, and the getters byte-swap that value before use.
		/// </summary>
		[DllImport("mxgpio.dll", EntryPoint = "GetTxCounter", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		public static extern int _GetTxCount(byte slaveAddr, byte portSel, Int16 counterOffset, ref ushort txCounter);
		
		/// <summary>
		/// Takes a PHY address, PHY_ADDR_LANA or PHY_ADDR_LANB, rather than a port selector;
		/// GetLinkStatusA/B truncate the int result to a byte.
		/// </summary>
		[DllImport("mxgpio.dll", EntryPoint = "GetLinkStatus", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		public static extern int _GetLinkStatus(byte slaveAddr, byte phyAddr);

		/// <summary>
		/// Returns the GPIO word for the given command code; the mode getters keep only its low
		/// three bits.
		/// </summary>
		[DllImport("mxgpio.dll", EntryPoint = "GetGpioData", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		public static extern int _GetGpioData(byte slaveAddr, byte cmdCode);

		/// <summary>
		/// Creates the private namespace and a pagefile-backed mapping sized to one PRP_VALUE, and
		/// passes the mapping handle back through hFile. It must run before UpdateSharedMemory,
		/// whose hFile argument is this handle. It must also be paired with CloseSharedMemory on
		/// the same instance, since both use securityAttributes.
		/// </summary>
		public void CreateSharedMemory(ref IntPtr hFile, string fileName)
		{
			IntPtr boundaryDescriptor = IntPtr.Zero;
			int       bufSize = 0;
			// Default instance used only to measure the unmanaged size with Marshal.SizeOf; its
			// contents are not written anywhere.
			PRP_VALUE value = new PRP_VALUE();

			// nLength must hold the structure's own unmanaged size before the attributes go to the
			// namespace and mapping calls. bInheritHandle false keeps child processes from
			// inheriting the handles created with these attributes.
			securityAttributes.nLength = Marshal.SizeOf(securityAttributes);
			securityAttributes.bInheritHandle = false;

			// namespace
			Win32.CreatePrivateNamespace(ref securityAttributes, boundaryDescriptor, "VELLANO");

			// create file mapping
			bufSize = Marshal.SizeOf(value);
			// bufSize is Marshal.SizeOf of PRP_VALUE, 336 bytes with the current field list.
			// UpdateSharedMemory maps and copies this same size on every call, so the mapping size
			// and each copy both follow the one struct definition.
			Console.WriteLine("bufSize of file map = {0}", bufSize);
			// use paging file
			hFile = Win32.CreateFileMapping(0xFFFFFFFF, ref securityAttributes, 0x4, 0, bufSize, fileName);

		}


		/// <summary>
		/// Copies one PRP_VALUE into the mapping behind hFile in five steps: map a view the size of
		/// the struct, marshal the struct into a temporary unmanaged buffer, copy that buffer into
		/// the view, unmap the view and free the buffer. No view stays mapped between calls, so
		/// each update stands alone, and the data stays in the mapping object while its handle is
		/// open. hFile must come from CreateSharedMemory and must not yet have been passed to
		/// CloseSharedMemory.
		/// </summary>
		public void UpdateSharedMemory(IntPtr hFile, PRP_VALUE prpValue)
		{
			IntPtr lpMapAddress = IntPtr.Zero;
			IntPtr pUnmngStruct = IntPtr.Zero;

			// Map the shared memory
			lpMapAddress = Win32.MapViewOfFile(hFile, 0x1F, 0, 0, (uint)Marshal.SizeOf(prpValue));

			// Temporary unmanaged buffer of the struct's marshalled size. StructureToPtr writes
			// the fields into it in their sequential unmanaged form, and that byte image is what
			// gets copied into the view.
			pUnmngStruct = Marshal.AllocHGlobal(Marshal.SizeOf(prpValue));
			// The struct has only byte and uint fields, so the fDeleteOld flag finds no reference
			// fields to release in the buffer.
			Marshal.StructureToPtr(prpValue, pUnmngStruct, true);
			// The copy length equals the length the view was mapped with, since both come from
			// Marshal.SizeOf on the same struct type.
			Win32.MemCopy(lpMapAddress, pUnmngStruct, (uint)Marshal.SizeOf(prpValue));
			// The view is released once the copy is done; unmapping on every call keeps views from
			// piling up, one per update.
			Win32.UnmapViewOfFile(lpMapAddress);
			// FreeHGlobal releases the buffer allocated above, and the zero test keeps it from
			// being called with a null pointer.
			if(pUnmngStruct != IntPtr.Zero)
				Marshal.FreeHGlobal(pUnmngStruct);
		}

		/// <summary>
		/// Closes the mapping handle, and frees the security descriptor only when one was set.
		/// </summary>
		public void CloseSharedMemory (IntPtr hFile) 
		{
			// Closing the handle drops this instance's hold on the mapping; with a pagefile-backed
			// mapping the data lasts only until every handle and view on it is gone.
			Win32.CloseHandle(hFile);
			if (securityAttributes.lpSecurityDescriptor != IntPtr.Zero)
				Win32.LocalFree(securityAttributes.lpSecurityDescriptor);
		}

        /// <summary>
        /// Swaps the two bytes of a 16-bit value; the counter getters apply it to each half read
        /// from the native layer. Example: 0x1234 becomes (0x34 &lt;&lt; 8) | 0x12 = 0x3412, and
        /// swapping again gives back 0x1234. The OR of the two masked, shifted parts always fits in
        /// 16 bits, so the cast back to ushort loses nothing.
        /// </summary>
        public ushort ReverseBytes(ushort value)
        {
            return (ushort)((value & 0xFFU) << 8 | (value & 0xFF00U) >> 8);
        }

	    
        public byte GetCardIndex()
        {
		  	return 1;
        }
        /// <summary>
        /// Reads the receive good-octets pair (0x100/0x101) on the interlink port and returns it as
        /// one 32-bit count. Both halves arrive in the same junk variable, and each is swapped out
        /// into its own local before the next read overwrites it. Example: raw low 0x3412 and raw
        /// high 0x0100 swap to 0x1234 and 0x0001, giving 0x00011234 = 70196. No ceiling applies, so
        /// any value up to 0xFFFFFFFF is returned as read.
        /// </summary>
        public uint GetRxGoodOctetsI (byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;

  		  	/* select port I .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_INTERLINK_PORT, (short)CNT_CFG_REG_OFFSET_RX_GOOD_OCTETS_L, ref junk);
  		  	// The swap has to happen before the second read, because junk is reused for the high
  		  	// half.
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxCountA : rxCountLow = {0}\n", rxCountLow);
			
  		  	// The high half comes from the _H offset, one above the low offset.
  		  	_GetRxCount(slaveAddr, PORTSEL_INTERLINK_PORT, (short)CNT_CFG_REG_OFFSET_RX_GOOD_OCTETS_H, ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxCountA : rxCountHigh = {0}\n", rxCountHigh);

  		  	// Casting to uint before the shift keeps the arithmetic unsigned; otherwise the ushort
  		  	// would be promoted to int and a high half of 0x8000 or more would shift into the sign
  		  	// bit. With uint the largest result is 0xFFFF0000 + 0xFFFF = 0xFFFFFFFF, so the
  		  	// addition cannot overflow.
  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			// Each log line ends with an explicit \n on top of WriteLine's own line break, so
			// entries are separated by blank lines.
			Console.WriteLine("GetRxCountA : rxCount = {0}\n",rxCount);

  		  	return rxCount;
        }


        
        /// <summary>
        /// Same two-read, swap and join as GetRxGoodOctetsI, but with PORTSEL_PORTA (4), so port
        /// A's copy of the 0x100/0x101 pair is read. No ceiling is applied.
        /// </summary>
        public uint GetRxGoodOctetsA (byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;

  		  	/* select port A .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_PORTA, (short)CNT_CFG_REG_OFFSET_RX_GOOD_OCTETS_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxCountA : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_PORTA, (short)CNT_CFG_REG_OFFSET_RX_GOOD_OCTETS_H,ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxCountA : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxCountA : rxCount = {0}\n",rxCount);

  		  	return rxCount;
        }
        
        
        /// <summary>
        /// Port B variant (selector 8) of the good-octets read. The result is not clamped, so
        /// halves 0xFFFF and 0xFFFF return 4294967295.
        /// </summary>
        public uint GetRxGoodOctetsB (byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;

  		  	/* select port B .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_PORTB, (short)CNT_CFG_REG_OFFSET_RX_GOOD_OCTETS_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxCountB : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_PORTB, (short)CNT_CFG_REG_OFFSET_RX_GOOD_OCTETS_H,ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxCountB : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxCountB : rxCount = {0}\n",rxCount);

  		  	return rxCount;
        }
        
        
        /// <summary>
        /// Reads the bad-octets pair (0x102/0x103) on the interlink port and then zeroes any result
        /// above 0x30000000 (805306368). Example: high half 0x3000 and low half 0x0001 join to
        /// 0x30000001, which becomes 0; exactly 0x30000000 is kept, because the test is strictly
        /// greater than.
        /// </summary>
        public uint GetRxBadOctetsI (byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;

  		  	/* select port I .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_INTERLINK_PORT, (short)CNT_CFG_REG_OFFSET_RX_BAD_OCTETS_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxCountA : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_INTERLINK_PORT, (short)CNT_CFG_REG_OFFSET_RX_BAD_OCTETS_H, ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxCountA : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxCountA : rxCount = {0}\n",rxCount);
  		  	// The ceiling applies to the joined 32-bit value, so the high half decides. A high
  		  	// half of 0x3001 or more always yields 0, while a high half of 0x3000 yields 0 only
  		  	// when the low half is nonzero.
  		  	if (rxCount > 0x30000000)
  		  		rxCount = 0; /* negative number ?*/

  		  	return rxCount;
        }
        
        
        /// <summary>
        /// Port A version of GetRxBadOctetsI with the same 0x30000000 ceiling; a joined value of
        /// 0x2FFFFFFF (805306367) passes through unchanged.
        /// </summary>
        public uint GetRxBadOctetsA (byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;

  		  	/* select port A .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_PORTA, (short)CNT_CFG_REG_OFFSET_RX_BAD_OCTETS_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxCountA : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_PORTA, (short)CNT_CFG_REG_OFFSET_RX_BAD_OCTETS_H, ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxCountA : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxCountA : rxCount = {0}\n",rxCount);
  		  	if (rxCount > 0x30000000)
  		  		rxCount = 0; /* negative number ?*/

  		  	return rxCount;
        }
        
        
        /// <summary>
        /// Port B version of the bad-octets read with the same strict 0x30000000 ceiling.
        /// </summary>
        public uint GetRxBadOctetsB (byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;

  		  	/* select port B .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_PORTB, (short)CNT_CFG_REG_OFFSET_RX_BAD_OCTETS_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxCountB : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_PORTB, (short)CNT_CFG_REG_OFFSET_RX_BAD_OCTETS_H, ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxCountB : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxCountB : rxCount = {0}\n",rxCount);
  		  	if (rxCount > 0x30000000)
  		  		rxCount = 0; /* negative number ?*/

  		  	return rxCount;
        }
        
        
        /// <summary>
        /// Reads the receive unicast pair (0x104/0x105) on the interlink port with the 0x30000000
        /// ceiling: a joined value of 0x40000000 returns 0, while 0x00000010 returns 16.
        /// </summary>
        public uint GetRxUnicastI (byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;

  		  	/* select port I .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_INTERLINK_PORT, (short)CNT_CFG_REG_OFFSET_RX_UNICAST_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxCountA : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_INTERLINK_PORT, (short)CNT_CFG_REG_OFFSET_RX_UNICAST_H, ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxCountA : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxCountA : rxCount = {0}\n",rxCount);
  		  	if (rxCount > 0x30000000)
  		  		rxCount = 0; /* negative number ?*/

  		  	return rxCount;
        }
        
        
        /// <summary>
        /// Port A unicast read. It uses the same 0x104/0x105 offsets and ceiling as the interlink
        /// variant; only the selector differs.
        /// </summary>
        public uint GetRxUnicastA (byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;

  		  	/* select port A .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_PORTA, (short)CNT_CFG_REG_OFFSET_RX_UNICAST_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxCountA : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_PORTA, (short)CNT_CFG_REG_OFFSET_RX_UNICAST_H, ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxCountA : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxCountA : rxCount = {0}\n",rxCount);
  		  	if (rxCount > 0x30000000)
  		  		rxCount = 0; /* negative number ?*/

  		  	return rxCount;
        }
        
        
        /// <summary>
        /// Port B unicast read with the 0x30000000 ceiling; halves low 0x0005 and high 0x0002
        /// (after swapping) give 0x00020005 = 131077, which is kept.
        /// </summary>
        public uint GetRxUnicastB (byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;

  		  	/* select port B .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_PORTB, (short)CNT_CFG_REG_OFFSET_RX_UNICAST_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxCountB : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_PORTB, (short)CNT_CFG_REG_OFFSET_RX_UNICAST_H, ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxCountB : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxCountB : rxCount = {0}\n",rxCount);
  		  	if (rxCount > 0x30000000)
  		  		rxCount = 0; /* negative number ?*/

  		  	return rxCount;
        }
        
        
        /// <summary>
        /// Reads the receive broadcast pair (0x106/0x107) on the interlink port. Results above
        /// 0x30000000 become 0.
        /// </summary>
        public uint GetRxBroadcastI (byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;

  		  	/* select port I .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_INTERLINK_PORT, (short)CNT_CFG_REG_OFFSET_RX_BROADCAST_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxCountA : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_INTERLINK_PORT, (short)CNT_CFG_REG_OFFSET_RX_BROADCAST_H, ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxCountA : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxCountA : rxCount = {0}\n",rxCount);
  		  	if (rxCount > 0x30000000)
  		  		rxCount = 0; /* negative number ?*/

  		  	return rxCount;
        }
        
        
        /// <summary>
        /// Port A broadcast read with the same offsets and ceiling as the interlink variant.
        /// </summary>
        public uint GetRxBroadcastA (byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;

  		  	/* select port A .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_PORTA, (short)CNT_CFG_REG_OFFSET_RX_BROADCAST_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxCountA : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_PORTA, (short)CNT_CFG_REG_OFFSET_RX_BROADCAST_H, ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxCountA : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxCountA : rxCount = {0}\n",rxCount);
  		  	if (rxCount > 0x30000000)
  		  		rxCount = 0; /* negative number ?*/

  		  	return rxCount;
        }
        
        
        /// <summary>
        /// Port B broadcast read; the high half is shifted by 16 before the low half is added, so a
        /// swapped high half of 1 alone contributes 65536.
        /// </summary>
        public uint GetRxBroadcastB (byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;

  		  	/* select port B .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_PORTB, (short)CNT_CFG_REG_OFFSET_RX_BROADCAST_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxCountB : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_PORTB, (short)CNT_CFG_REG_OFFSET_RX_BROADCAST_H, ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxCountB : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxCountB : rxCount = {0}\n",rxCount);
  		  	if (rxCount > 0x30000000)
  		  		rxCount = 0; /* negative number ?*/

  		  	return rxCount;
        }
        
        
        /// <summary>
        /// Reads the receive multicast pair (0x108/0x109) on the interlink port with the 0x30000000
        /// ceiling.
        /// </summary>
        public uint GetRxMulticastI (byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;

  		  	/* select port I .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_INTERLINK_PORT, (short)CNT_CFG_REG_OFFSET_RX_MULTICAST_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxCountA : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_INTERLINK_PORT, (short)CNT_CFG_REG_OFFSET_RX_MULTICAST_H, ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxCountA : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxCountA : rxCount = {0}\n",rxCount);
  		  	if (rxCount > 0x30000000)
  		  		rxCount = 0; /* negative number ?*/

  		  	return rxCount;
        }
        
        
        /// <summary>
        /// Port A multicast read; apart from the selector it is the same as GetRxMulticastI.
        /// </summary>
        public uint GetRxMulticastA (byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;

  		  	/* select port A .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_PORTA, (short)CNT_CFG_REG_OFFSET_RX_MULTICAST_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxCountA : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_PORTA, (short)CNT_CFG_REG_OFFSET_RX_MULTICAST_H, ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxCountA : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxCountA : rxCount = {0}\n",rxCount);
  		  	if (rxCount > 0x30000000)
  		  		rxCount = 0; /* negative number ?*/

  		  	return rxCount;
        }
        
        
        /// <summary>
        /// Port B multicast read with the 0x30000000 ceiling.
        /// </summary>
        public uint GetRxMulticastB (byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;

  		  	/* select port B .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_PORTB, (short)CNT_CFG_REG_OFFSET_RX_MULTICAST_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxCountB : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_PORTB, (short)CNT_CFG_REG_OFFSET_RX_MULTICAST_H, ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxCountB : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxCountB : rxCount = {0}\n",rxCount);
  		  	if (rxCount > 0x30000000)
  		  		rxCount = 0; /* negative number ?*/

  		  	return rxCount;
        }
        
        
        
        /// <summary>
        /// Reads the undersize pair (0x10A/0x10B) on the interlink port. This getter has no
        /// ceiling, so the full 32-bit range is returned.
        /// </summary>
        public uint GetRxUndersizedI (byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;

  		  	/* select port I .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_INTERLINK_PORT, (short)CNT_CFG_REG_OFFSET_RX_UNDERSIZE_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxCountA : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_INTERLINK_PORT, (short)CNT_CFG_REG_OFFSET_RX_UNDERSIZE_H, ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxCountA : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxCountA : rxCount = {0}\n",rxCount);

  		  	return rxCount;
        }
        
        
        /// <summary>
        /// Port A undersize read, unclamped.
        /// </summary>
        public uint GetRxUndersizedA (byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;

  		  	/* select port A .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_PORTA, (short)CNT_CFG_REG_OFFSET_RX_UNDERSIZE_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxCountA : rxCountLow = {0}\n", rxCountLow);

  		  	_GetRxCount(slaveAddr, PORTSEL_PORTA, (short)CNT_CFG_REG_OFFSET_RX_UNDERSIZE_H, ref junk);	  		  
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxCountA : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxCountA : rxCount = {0}\n",rxCount);

  		  	return rxCount;
        }
        
        
        /// <summary>
        /// Port B undersize read, unclamped.
        /// </summary>
        public uint GetRxUndersizedB (byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;

  		  	/* select port B .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_PORTB, (short)CNT_CFG_REG_OFFSET_RX_UNDERSIZE_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxCountB : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_PORTB, (short)CNT_CFG_REG_OFFSET_RX_UNDERSIZE_H, ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			
			Console.WriteLine("GetRxCountB : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxCountB : rxCount = {0}\n",rxCount);

  		  	return rxCount;
        }
        
        
        /// <summary>
        /// Reads the fragments pair (0x10C/0x10D) on the interlink port, unclamped. Its result goes
        /// to rxFragementsI in PRP_VALUE.
        /// </summary>
        public uint GetRxFragmentsI (byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;

  		  	/* select port I .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_INTERLINK_PORT, (short)CNT_CFG_REG_OFFSET_RX_FRAGMENTS_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxCountA : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_INTERLINK_PORT, (short)CNT_CFG_REG_OFFSET_RX_FRAGMENTS_H, ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxCountA : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxCountA : rxCount = {0}\n",rxCount);

  		  	return rxCount;
        }

        /// <summary>
        /// Port A fragments read, unclamped.
        /// </summary>
        public uint GetRxFragmentsA (byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;

  		  	/* select port A .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_PORTA, (short)CNT_CFG_REG_OFFSET_RX_FRAGMENTS_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxCountA : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_PORTA, (short)CNT_CFG_REG_OFFSET_RX_FRAGMENTS_H, ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxCountA : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxCountA : rxCount = {0}\n",rxCount);

  		  	return rxCount;
        }
        
        /// <summary>
        /// Port B fragments read, unclamped.
        /// </summary>
        public uint GetRxFragmentsB (byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;

  		  	/* select port B .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_PORTB, (short)CNT_CFG_REG_OFFSET_RX_FRAGMENTS_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxCountB : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_PORTB, (short)CNT_CFG_REG_OFFSET_RX_FRAGMENTS_H, ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxCountB : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxCountB : rxCount = {0}\n",rxCount);

  		  	return rxCount;
        }

	    /// <summary>
	    /// Reads the oversize pair (0x10E/0x10F) on the interlink port, unclamped.
	    /// </summary>
	    public uint GetRxOversizeI (byte slaveAddr)
        	{
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;

  		  	/* select port I .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_INTERLINK_PORT, (short)CNT_CFG_REG_OFFSET_RX_OVERSIZE_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxCountA : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_INTERLINK_PORT, (short)CNT_CFG_REG_OFFSET_RX_OVERSIZE_H, ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxCountA : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxCountA : rxCount = {0}\n",rxCount);

  		  	return rxCount;
        }

        /// <summary>
        /// Port A oversize read, unclamped.
        /// </summary>
        public uint GetRxOversizeA (byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;

  		  	/* select port A .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_PORTA, (short)CNT_CFG_REG_OFFSET_RX_OVERSIZE_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxCountA : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_PORTA, (short)CNT_CFG_REG_OFFSET_RX_OVERSIZE_H, ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxCountA : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxCountA : rxCount = {0}\n",rxCount);
			
  		  	return rxCount;
        }
        /// <summary>
        /// Port B oversize read, unclamped.
        /// </summary>
        public uint GetRxOversizeB (byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;

  		  	/* select port B .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_PORTB, (short)CNT_CFG_REG_OFFSET_RX_OVERSIZE_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxCountB : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_PORTB, (short)CNT_CFG_REG_OFFSET_RX_OVERSIZE_H, ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxCountB : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxCountB : rxCount = {0}\n",rxCount);

  		  	return rxCount;
        }
        /// <summary>
        /// Reads the jabber pair (0x110/0x111) on the interlink port, unclamped.
        /// </summary>
        public uint GetRxJabberI(byte slaveAddr)
        	{
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;

  		  	/* select port I .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_INTERLINK_PORT, (short)CNT_CFG_REG_OFFSET_RX_JABBER_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxCountA : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_INTERLINK_PORT, (short)CNT_CFG_REG_OFFSET_RX_JABBER_H, ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxCountA : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxCountA : rxCount = {0}\n",rxCount);

  		  	return rxCount;
        }

        /// <summary>
        /// Port A jabber read, unclamped.
        /// </summary>
        public uint GetRxJabberA (byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;

  		  	/* select port A .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_PORTA, (short)CNT_CFG_REG_OFFSET_RX_JABBER_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxCountA : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_PORTA, (short)CNT_CFG_REG_OFFSET_RX_JABBER_H, ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxCountA : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxCountA : rxCount = {0}\n",rxCount);
			
  		  	return rxCount;
        }
        /// <summary>
        /// Port B jabber read, unclamped.
        /// </summary>
        public uint GetRxJabberB (byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;

  		  	/* select port B .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_PORTB, (short)CNT_CFG_REG_OFFSET_RX_JABBER_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxCountB : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_PORTB, (short)CNT_CFG_REG_OFFSET_RX_JABBER_H, ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxCountB : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxCountB : rxCount = {0}\n",rxCount);

  		  	return rxCount;
        }
        
        
        /// <summary>
        /// Reads the receive error pair (0x112/0x113) on the interlink port and applies a much
        /// lower ceiling than the octet and cast getters: 0x00120000 (1179648).
        /// </summary>
        public uint GetRxErrI (byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;

  		  	/* select port I .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_INTERLINK_PORT, (short)CNT_CFG_REG_OFFSET_RX_ERR_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountA : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_INTERLINK_PORT, (short)CNT_CFG_REG_OFFSET_RX_ERR_H, ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountA : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxErrCountA : rxCount = {0}\n",rxCount);

  		  	// Strictly greater than: swapped halves high 0x0012 and low 0x0000 give 0x00120000 and
  		  	// are kept, high 0x0012 with low 0x0001 gives 0x00120001 and becomes 0, and any high
  		  	// half of 0x0013 or more always gives 0.
  		  	if (rxCount > 0x00120000)
  		  		rxCount = 0;

  		  	return rxCount;
        }

        /// <summary>
        /// Port A error read with the same 0x00120000 ceiling as GetRxErrI.
        /// </summary>
        public uint GetRxErrA (byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;

  		  	/* select port A .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_PORTA, (short)CNT_CFG_REG_OFFSET_RX_ERR_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountA : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_PORTA, (short)CNT_CFG_REG_OFFSET_RX_ERR_H, ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountA : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxErrCountA : rxCount = {0}\n",rxCount);
			
  		  	if (rxCount > 0x00120000)
  		  		rxCount = 0;

  		  	return rxCount;
        }
        
        
        /// <summary>
        /// Port B error read with the 0x00120000 ceiling.
        /// </summary>
        public uint GetRxErrB (byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;

  		  	/* select port B .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_PORTB, (short)CNT_CFG_REG_OFFSET_RX_ERR_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountB : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_PORTB, (short)CNT_CFG_REG_OFFSET_RX_ERR_H, ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountB : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxErrCountB : rxCount = {0}\n",rxCount);

  		  	if (rxCount > 0x00120000)
  		  		rxCount = 0;

  		  	return rxCount;
        }
        
        
        /// <summary>
        /// Reads the CRC pair (0x114/0x115) on the interlink port, unclamped.
        /// </summary>
        public uint GetRxCrcI(byte slaveAddr)
        	{
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;

  		  	/* select port I .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_INTERLINK_PORT, (short)CNT_CFG_REG_OFFSET_RX_CRC_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountA : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_INTERLINK_PORT, (short)CNT_CFG_REG_OFFSET_RX_CRC_H, ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountA : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxErrCountA : rxCount = {0}\n",rxCount);

  		  	return rxCount;
        }

        /// <summary>
        /// Port A CRC read, unclamped.
        /// </summary>
        public uint GetRxCrcA (byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;

  		  	/* select port A .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_PORTA, (short)CNT_CFG_REG_OFFSET_RX_CRC_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountA : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_PORTA, (short)CNT_CFG_REG_OFFSET_RX_CRC_H, ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountA : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxErrCountA : rxCount = {0}\n",rxCount);

  		  	return rxCount;
        }

        /// <summary>
        /// Port B CRC read, unclamped.
        /// </summary>
        public uint GetRxCrcB (byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;

  		  	/* select port B .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_PORTB, (short)CNT_CFG_REG_OFFSET_RX_CRC_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountB : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_PORTB, (short)CNT_CFG_REG_OFFSET_RX_CRC_H, ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountB : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxErrCountB : rxCount = {0}\n",rxCount);

  		  	return rxCount;
        }
        
        
        /// <summary>
        /// Reads the 64 size-bucket pair (0x116/0x117) on the interlink port, unclamped; the
        /// size-bucket getters below all follow this pattern with consecutive offset pairs.
        /// </summary>
        public uint GetRx64I(byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;

  		  	/* select port I .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_INTERLINK_PORT, (short)CNT_CFG_REG_OFFSET_RX_64_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountA : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_INTERLINK_PORT, (short)CNT_CFG_REG_OFFSET_RX_64_H, ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountA : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxErrCountA : rxCount = {0}\n",rxCount);

  		  	return rxCount;
        }

        /// <summary>
        /// Port A read of the 64 bucket, unclamped.
        /// </summary>
        public uint GetRx64A(byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;

  		  	/* select port A .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_PORTA, (short)CNT_CFG_REG_OFFSET_RX_64_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountA : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_PORTA, (short)CNT_CFG_REG_OFFSET_RX_64_H, ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountA : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxErrCountA : rxCount = {0}\n",rxCount);

  		  	return rxCount;
        }
        
        
        /// <summary>
        /// Port B read of the 64 bucket, unclamped.
        /// </summary>
        public uint GetRx64B(byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;

  		  	/* select port B .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_PORTB, (short)CNT_CFG_REG_OFFSET_RX_64_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountB : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_PORTB, (short)CNT_CFG_REG_OFFSET_RX_64_H, ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountB : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxErrCountB : rxCount = {0}\n",rxCount);

  		  	return rxCount;
        }
        
        
        /// <summary>
        /// Reads the 65_127 bucket pair (0x118/0x119) on the interlink port, unclamped.
        /// </summary>
        public uint GetRx65_127I(byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;

  		  	/* select port I .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_INTERLINK_PORT, (short)CNT_CFG_REG_OFFSET_RX_65_127_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountA : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_INTERLINK_PORT, (short)CNT_CFG_REG_OFFSET_RX_65_127_H, ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountA : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxErrCountA : rxCount = {0}\n",rxCount);

  		  	return rxCount;
        }

        /// <summary>
        /// Port A read of the 65_127 bucket, unclamped.
        /// </summary>
        public uint GetRx65_127A(byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;

  		  	/* select port A .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_PORTA, (short)CNT_CFG_REG_OFFSET_RX_65_127_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountA : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_PORTA, (short)CNT_CFG_REG_OFFSET_RX_65_127_H, ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountA : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxErrCountA : rxCount = {0}\n",rxCount);

  		  	return rxCount;
        }
        /// <summary>
        /// Port B read of the 65_127 bucket, unclamped.
        /// </summary>
        public uint GetRx65_127B(byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;

  		  	/* select port B .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_PORTB, (short)CNT_CFG_REG_OFFSET_RX_65_127_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountB : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_PORTB, (short)CNT_CFG_REG_OFFSET_RX_65_127_H, ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountB : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxErrCountB : rxCount = {0}\n",rxCount);

  		  	return rxCount;
        }
        
        /// <summary>
        /// Reads the 128_255 bucket pair (0x11A/0x11B) on the interlink port, unclamped.
        /// </summary>
        public uint GetRx128_255I(byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;

  		  	/* select port I .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_INTERLINK_PORT, (short)CNT_CFG_REG_OFFSET_RX_128_255_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountA : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_INTERLINK_PORT, (short)CNT_CFG_REG_OFFSET_RX_128_255_H, ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountA : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxErrCountA : rxCount = {0}\n",rxCount);

  		  	return rxCount;
        }
        /// <summary>
        /// Port A read of the 128_255 bucket, unclamped.
        /// </summary>
        public uint GetRx128_255A(byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;

  		  	/* select port A .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_PORTA, (short)CNT_CFG_REG_OFFSET_RX_128_255_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountA : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_PORTA, (short)CNT_CFG_REG_OFFSET_RX_128_255_H, ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountA : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxErrCountA : rxCount = {0}\n",rxCount);

  		  	return rxCount;
        }
        
        
        /// <summary>
        /// Port B read of the 128_255 bucket, unclamped.
        /// </summary>
        public uint GetRx128_255B(byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0; 
			  	
  		  	/* select port B .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_PORTB, (short)CNT_CFG_REG_OFFSET_RX_128_255_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountB : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_PORTB, (short)CNT_CFG_REG_OFFSET_RX_128_255_H, ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountB : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxErrCountB : rxCount = {0}\n",rxCount);

  		  	return rxCount;
        }
        
        
        /// <summary>
        /// Reads the 256_511 bucket pair (0x11C/0x11D) on the interlink port, unclamped.
        /// </summary>
        public uint GetRx256_511I(byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;
			  	
  		  	/* select port I .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_INTERLINK_PORT, (short)CNT_CFG_REG_OFFSET_RX_256_511_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountA : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_INTERLINK_PORT, (short)CNT_CFG_REG_OFFSET_RX_256_511_H, ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountA : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxErrCountA : rxCount = {0}\n",rxCount);

  		  	return rxCount;
        }
        
        
        /// <summary>
        /// Port A read of the 256_511 bucket, unclamped.
        /// </summary>
        public uint GetRx256_511A(byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;
			  	
  		  	/* select port A .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_PORTA, (short)CNT_CFG_REG_OFFSET_RX_256_511_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountA : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_PORTA, (short)CNT_CFG_REG_OFFSET_RX_256_511_H, ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountA : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxErrCountA : rxCount = {0}\n",rxCount);

  		  	return rxCount;
        }
        /// <summary>
        /// Port B read of the 256_511 bucket, unclamped.
        /// </summary>
        public uint GetRx256_511B(byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;
			  	
  		  	/* select port B .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_PORTB, (short)CNT_CFG_REG_OFFSET_RX_256_511_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountB : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_PORTB, (short)CNT_CFG_REG_OFFSET_RX_256_511_H, ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountB : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxErrCountB : rxCount = {0}\n",rxCount);

  		  	return rxCount;
        }
        
        
        /// <summary>
        /// Reads the 512_1023 bucket pair (0x11E/0x11F) on the interlink port, unclamped.
        /// </summary>
        public uint GetRx512_1023I(byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;
			  	
  		  	/* select port I .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_INTERLINK_PORT, (short)CNT_CFG_REG_OFFSET_RX_512_1023_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountA : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_INTERLINK_PORT, (short)CNT_CFG_REG_OFFSET_RX_512_1023_H, ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountA : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxErrCountA : rxCount = {0}\n",rxCount);

  		  	return rxCount;
        }
        
        
        /// <summary>
        /// Port A read of the 512_1023 bucket, unclamped.
        /// </summary>
        public uint GetRx512_1023A(byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;
			  	
  		  	/* select port A .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_PORTA, (short)CNT_CFG_REG_OFFSET_RX_512_1023_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountA : rxCountLow = {0}\n", rxCountLow);

  		  	_GetRxCount(slaveAddr, PORTSEL_PORTA, (short)CNT_CFG_REG_OFFSET_RX_512_1023_H, ref junk);	  		  
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountA : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxErrCountA : rxCount = {0}\n",rxCount);

  		  	return rxCount;
        }
        
        /// <summary>
        /// Port B read of the 512_1023 bucket, unclamped.
        /// </summary>
        public uint GetRx512_1023B(byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;
			  	
  		  	/* select port B .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_PORTB, (short)CNT_CFG_REG_OFFSET_RX_512_1023_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountB : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_PORTB, (short)CNT_CFG_REG_OFFSET_RX_512_1023_H, ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountB : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxErrCountB : rxCount = {0}\n",rxCount);

  		  	return rxCount;
        }
        
        
        /// <summary>
        /// Reads the 1024_1536 bucket pair (0x120/0x121) on the interlink port, unclamped; it is
        /// the last of the size buckets.
        /// </summary>
        public uint GetRx1024_1536I(byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;
			  	
  		  	/* select port I .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_INTERLINK_PORT, (short)CNT_CFG_REG_OFFSET_RX_1024_1536_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountA : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_INTERLINK_PORT, (short)CNT_CFG_REG_OFFSET_RX_1024_1536_H, ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountA : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxErrCountA : rxCount = {0}\n",rxCount);

  		  	return rxCount;
        }
        
        
        /// <summary>
        /// Port A read of the 1024_1536 bucket, unclamped.
        /// </summary>
        public uint GetRx1024_1536A(byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;
			  	
  		  	/* select port A .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_PORTA, (short)CNT_CFG_REG_OFFSET_RX_1024_1536_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountA : rxCountLow = {0}\n", rxCountLow);

  		  	_GetRxCount(slaveAddr, PORTSEL_PORTA, (short)CNT_CFG_REG_OFFSET_RX_1024_1536_H, ref junk);	  		  
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountA : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxErrCountA : rxCount = {0}\n",rxCount);

  		  	return rxCount;
        }
        
        /// <summary>
        /// Port B read of the 1024_1536 bucket, unclamped.
        /// </summary>
        public uint GetRx1024_1536B(byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;
			  	
  		  	/* select port B .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_PORTB, (short)CNT_CFG_REG_OFFSET_RX_1024_1536_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountB : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_PORTB, (short)CNT_CFG_REG_OFFSET_RX_1024_1536_H, ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountB : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxErrCountB : rxCount = {0}\n",rxCount);

  		  	return rxCount;
        }
        
        
        /// <summary>
        /// Reads the HSR/PRP receive pair (0x122/0x123) on the interlink port. It returns to the
        /// 0x30000000 ceiling used by the octet and cast getters.
        /// </summary>
        public uint GetRxHsrPrpI(byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;
			  	
  		  	/* select port I .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_INTERLINK_PORT, (short)CNT_CFG_REG_OFFSET_RX_HSRPRP_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountA : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_INTERLINK_PORT, (short)CNT_CFG_REG_OFFSET_RX_HSRPRP_H, ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountA : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxErrCountA : rxCount = {0}\n",rxCount);
			
  		  	// A joined value of 0x30000000 is kept, while 0x30000001 and above become 0.
  		  	if (rxCount > 0x30000000)
  		  		rxCount = 0; /* negative number ?*/

  		  	return rxCount;
        }
        
        
        /// <summary>
        /// Port A read of the HSR/PRP receive pair with the 0x30000000 ceiling.
        /// </summary>
        public uint GetRxHsrPrpA(byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;
			  	
  		  	/* select port A .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_PORTA, (short)CNT_CFG_REG_OFFSET_RX_HSRPRP_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountA : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_PORTA, (short)CNT_CFG_REG_OFFSET_RX_HSRPRP_H, ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountA : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxErrCountA : rxCount = {0}\n",rxCount);
			
  		  	if (rxCount > 0x30000000)
  		  		rxCount = 0; /* negative number ?*/

  		  	return rxCount;
        }
        
        
        /// <summary>
        /// Port B read of the HSR/PRP receive pair with the 0x30000000 ceiling.
        /// </summary>
        public uint GetRxHsrPrpB(byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;
			  	
  		  	/* select port B .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_PORTB, (short)CNT_CFG_REG_OFFSET_RX_HSRPRP_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountB : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_PORTB, (short)CNT_CFG_REG_OFFSET_RX_HSRPRP_H, ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountB : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxErrCountB : rxCount = {0}\n",rxCount);
			
  		  	if (rxCount > 0x30000000)
  		  		rxCount = 0; /* negative number ?*/

  		  	return rxCount;
        }
        /// <summary>
        /// Reads the wrong-LAN pair (0x124/0x125) on the interlink port, unclamped.
        /// </summary>
        public uint GetRxWrongLanI(byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;
			  	
  		  	/* select port I .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_INTERLINK_PORT, (short)CNT_CFG_REG_OFFSET_RX_WRONGLAN_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountA : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_INTERLINK_PORT, (short)CNT_CFG_REG_OFFSET_RX_WRONGLAN_H, ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountA : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxErrCountA : rxCount = {0}\n",rxCount);

  		  	return rxCount;
        }
        
        
        /// <summary>
        /// Port A wrong-LAN read, unclamped.
        /// </summary>
        public uint GetRxWrongLanA(byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;
			  	
  		  	/* select port A .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_PORTA, (short)CNT_CFG_REG_OFFSET_RX_WRONGLAN_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountA : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_PORTA, (short)CNT_CFG_REG_OFFSET_RX_WRONGLAN_H, ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountA : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxErrCountA : rxCount = {0}\n",rxCount);

  		  	return rxCount;
        }
        
        /// <summary>
        /// Port B wrong-LAN read, unclamped.
        /// </summary>
        public uint GetRxWrongLanB(byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;
			  	
  		  	/* select port B .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_PORTB, (short)CNT_CFG_REG_OFFSET_RX_WRONGLAN_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountB : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_PORTB, (short)CNT_CFG_REG_OFFSET_RX_WRONGLAN_H, ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountB : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxErrCountB : rxCount = {0}\n",rxCount);

  		  	return rxCount;
        }
        
        
        /// <summary>
        /// Reads the duplicate pair (0x126/0x127) on the interlink port, the last receive pair,
        /// with the lower 0x00120000 ceiling shared with the error getters.
        /// </summary>
        public uint GetRxDuplicateI(byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;
			  	
  		  	/* select port I .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_INTERLINK_PORT, (short)CNT_CFG_REG_OFFSET_RX_DUPLICATE_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountA : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_INTERLINK_PORT, (short)CNT_CFG_REG_OFFSET_RX_DUPLICATE_H, ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountA : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxErrCountA : rxCount = {0}\n",rxCount);
			
  		  	// The ceiling here is 1179648, not 0x30000000: a joined count of 1179649 or more
  		  	// returns 0.
  		  	if (rxCount > 0x00120000)
  		  		rxCount = 0; /* negative number ?*/

  		  	return rxCount;
        }
        
        
        /// <summary>
        /// Port A duplicate read with the 0x00120000 ceiling.
        /// </summary>
        public uint GetRxDuplicateA(byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;
			  	
  		  	/* select port A .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_PORTA, (short)CNT_CFG_REG_OFFSET_RX_DUPLICATE_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountA : rxCountLow = {0}\n", rxCountLow);

  		  	_GetRxCount(slaveAddr, PORTSEL_PORTA, (short)CNT_CFG_REG_OFFSET_RX_DUPLICATE_H, ref junk);	  		  
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountA : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxErrCountA : rxCount = {0}\n",rxCount);
			
  		  	if (rxCount > 0x00120000)
  		  		rxCount = 0; /* negative number ?*/

  		  	return rxCount;
        }
        
        
        /// <summary>
        /// Port B duplicate read with the 0x00120000 ceiling.
        /// </summary>
        public uint GetRxDuplicateB(byte slaveAddr)
        {
  		  	uint rxCount = 0;
  			ushort rxCountLow=0,
			  	rxCountHigh=0,
			  	junk=0;
			  	
  		  	/* select port B .. and read counter */
			_GetRxCount(slaveAddr, PORTSEL_PORTB, (short)CNT_CFG_REG_OFFSET_RX_DUPLICATE_L, ref junk);
  		  	rxCountLow = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountB : rxCountLow = {0}\n", rxCountLow);
			
  		  	_GetRxCount(slaveAddr, PORTSEL_PORTB, (short)CNT_CFG_REG_OFFSET_RX_DUPLICATE_H, ref junk);
  		  	rxCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetRxErrCountB : rxCountHigh = {0}\n", rxCountHigh);

  		  	rxCount = ((uint)rxCountHigh << 16) +
  		    	rxCountLow;
			Console.WriteLine("GetRxErrCountB : rxCount = {0}\n",rxCount);
			
  		  	if (rxCount > 0x00120000)
  		  		rxCount = 0; /* negative number ?*/

  		  	return rxCount;
        }
      
        /// <summary>
        /// First of the transmit getters: the same split, swap and join, but through _GetTxCount on
        /// the 0x140/0x141 octet pair of the interlink port, unclamped.
        /// </summary>
        public uint GetTxOctetsI(byte slaveAddr)
        {
  		  	uint txCount=0;
  			ushort txCountLow=0,
			  	txCountHigh=0,
			  	junk=0;

  		  	/* select port I .. and read counter */
			_GetTxCount(slaveAddr, PORTSEL_INTERLINK_PORT, (short)CNT_CFG_REG_OFFSET_TX_OCTETS_L, ref junk);
  		  	txCountLow = ReverseBytes(junk);
			Console.WriteLine("GetTxCountA : txCountLow = {0}\n", txCountLow);
			
  		  	_GetTxCount(slaveAddr, PORTSEL_INTERLINK_PORT, (short)CNT_CFG_REG_OFFSET_TX_OCTETS_H, ref junk);
  		  	txCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetTxCountA : txCountHigh = {0}\n", txCountHigh);

  		  	txCount = ((uint)txCountHigh << 16) +
  		    	txCountLow;
			Console.WriteLine("GetTxCountA : txCount = {0}\n",txCount);

  		  	return txCount;
        }

        /// <summary>
        /// Port A transmit octet read, unclamped.
        /// </summary>
        public uint GetTxOctetsA (byte slaveAddr)
        {
  		  	uint txCount=0;
  			ushort txCountLow=0,
			  	txCountHigh=0,
			  	junk=0;

  		  	/* select port A .. and read counter */
			_GetTxCount(slaveAddr, PORTSEL_PORTA, (short)CNT_CFG_REG_OFFSET_TX_OCTETS_L, ref junk);
  		  	txCountLow = ReverseBytes(junk);
			Console.WriteLine("GetTxCountA : txCountLow = {0}\n", txCountLow);
			
  		  	_GetTxCount(slaveAddr, PORTSEL_PORTA, (short)CNT_CFG_REG_OFFSET_TX_OCTETS_H, ref junk);
  		  	txCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetTxCountA : txCountHigh = {0}\n", txCountHigh);

  		  	txCount = ((uint)txCountHigh << 16) +
  		    	txCountLow;
			Console.WriteLine("GetTxCountA : txCount = {0}\n",txCount);

  		  	return txCount;
        }
        
        /// <summary>
        /// Port B transmit octet read, unclamped.
        /// </summary>
        public uint GetTxOctetsB(byte slaveAddr)
        {
  		  	uint txCount=0;
  			ushort txCountLow=0,
			  	txCountHigh=0,
			  	junk=0;

  		  	/* select port B .. and read counter */
			_GetTxCount(slaveAddr, PORTSEL_PORTB, (short)CNT_CFG_REG_OFFSET_TX_OCTETS_L, ref junk);
  		  	txCountLow = ReverseBytes(junk);
			Console.WriteLine("GetTxCountB : txCountLow = {0}\n", txCountLow);
			
  		  	_GetTxCount(slaveAddr, PORTSEL_PORTB, (short)CNT_CFG_REG_OFFSET_TX_OCTETS_H, ref junk);
  		  	txCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetTxCountB : txCountHigh = {0}\n", txCountHigh);

  		  	txCount = ((uint)txCountHigh << 16) +
  		    	txCountLow;
			Console.WriteLine("GetTxCountB : txCount = {0}\n",txCount);

  		  	return txCount;
        }
        
        
        /// <summary>
        /// Reads the transmit unicast pair (0x142/0x143) on the interlink port. This interlink
        /// variant has no ceiling, while GetTxUnicastA and GetTxUnicastB zero values above
        /// 0x30000000.
        /// </summary>
        public uint GetTxUnicastI(byte slaveAddr)
        {
  		  	uint txCount=0;
  			ushort txCountLow=0,
			  	txCountHigh=0,
			  	junk=0;

  		  	/* select port I .. and read counter */
			_GetTxCount(slaveAddr, PORTSEL_INTERLINK_PORT, (short)CNT_CFG_REG_OFFSET_TX_UNICAST_L, ref junk);
  		  	txCountLow = ReverseBytes(junk);
			Console.WriteLine("GetTxCountA : txCountLow = {0}\n", txCountLow);
			
  		  	_GetTxCount(slaveAddr, PORTSEL_INTERLINK_PORT, (short)CNT_CFG_REG_OFFSET_TX_UNICAST_H, ref junk);
  		  	txCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetTxCountA : txCountHigh = {0}\n", txCountHigh);

  		  	txCount = ((uint)txCountHigh << 16) +
  		    	txCountLow;
			Console.WriteLine("GetTxCountA : txCount = {0}\n",txCount);

  		  	return txCount;
        }
        
        
        /// <summary>
        /// Port A transmit unicast read; results above 0x30000000 become 0.
        /// </summary>
        public uint GetTxUnicastA(byte slaveAddr)
        {
  		  	uint txCount=0;
  			ushort txCountLow=0,
			  	txCountHigh=0,
			  	junk=0;

  		  	/* select port A .. and read counter */
			_GetTxCount(slaveAddr, PORTSEL_PORTA, (short)CNT_CFG_REG_OFFSET_TX_UNICAST_L, ref junk);
  		  	txCountLow = ReverseBytes(junk);
			Console.WriteLine("GetTxCountA : txCountLow = {0}\n", txCountLow);
			
  		  	_GetTxCount(slaveAddr, PORTSEL_PORTA, (short)CNT_CFG_REG_OFFSET_TX_UNICAST_H, ref junk);
  		  	txCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetTxCountA : txCountHigh = {0}\n", txCountHigh);

  		  	txCount = ((uint)txCountHigh << 16) +
  		    	txCountLow;
			Console.WriteLine("GetTxCountA : txCount = {0}\n",txCount);
			
  		  	if (txCount > 0x30000000)
  		  		txCount = 0; /* negative number ?*/

  		  	return txCount;
        }
        
        
        /// <summary>
        /// Port B transmit unicast read with the 0x30000000 ceiling.
        /// </summary>
        public uint GetTxUnicastB(byte slaveAddr)
        {
  		  	uint txCount=0;
  			ushort txCountLow=0,
			  	txCountHigh=0,
			  	junk=0;

  		  	/* select port B .. and read counter */
			_GetTxCount(slaveAddr, PORTSEL_PORTB, (short)CNT_CFG_REG_OFFSET_TX_UNICAST_L, ref junk);
  		  	txCountLow = ReverseBytes(junk);
			Console.WriteLine("GetTxCountB : txCountLow = {0}\n", txCountLow);
			
  		  	_GetTxCount(slaveAddr, PORTSEL_PORTB, (short)CNT_CFG_REG_OFFSET_TX_UNICAST_H, ref junk);
  		  	txCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetTxCountB : txCountHigh = {0}\n", txCountHigh);

  		  	txCount = ((uint)txCountHigh << 16) +
  		    	txCountLow;
			Console.WriteLine("GetTxCountB : txCount = {0}\n",txCount);
			
  		  	if (txCount > 0x30000000)
  		  		txCount = 0; /* negative number ?*/

  		  	return txCount;
        }
        
        
        /// <summary>
        /// Reads the transmit broadcast pair (0x144/0x145) on the interlink port with the
        /// 0x30000000 ceiling; here all three port variants clamp.
        /// </summary>
        public uint GetTxBroadcastI(byte slaveAddr)
        {
  		  	uint txCount=0;
  			ushort txCountLow=0,
			  	txCountHigh=0,
			  	junk=0;

  		  	/* select port I .. and read counter */
			_GetTxCount(slaveAddr, PORTSEL_INTERLINK_PORT, (short)CNT_CFG_REG_OFFSET_TX_BROADCAST_L, ref junk);
  		  	txCountLow = ReverseBytes(junk);
			Console.WriteLine("GetTxCountA : txCountLow = {0}\n", txCountLow);
			
  		  	_GetTxCount(slaveAddr, PORTSEL_INTERLINK_PORT, (short)CNT_CFG_REG_OFFSET_TX_BROADCAST_H, ref junk);
  		  	txCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetTxCountA : txCountHigh = {0}\n", txCountHigh);

  		  	txCount = ((uint)txCountHigh << 16) +
  		    	txCountLow;
			Console.WriteLine("GetTxCountA : txCount = {0}\n",txCount);
			
  		  	if (txCount > 0x30000000)
  		  		txCount = 0; /* negative number ?*/

  		  	return txCount;
        }
        
        
        /// <summary>
        /// Port A transmit broadcast read with the 0x30000000 ceiling.
        /// </summary>
        public uint GetTxBroadcastA(byte slaveAddr)
        {
  		  	uint txCount=0;
  			ushort txCountLow=0,
			  	txCountHigh=0,
			  	junk=0;

  		  	/* select port A .. and read counter */
			_GetTxCount(slaveAddr, PORTSEL_PORTA, (short)CNT_CFG_REG_OFFSET_TX_BROADCAST_L, ref junk);
  		  	txCountLow = ReverseBytes(junk);
			Console.WriteLine("GetTxCountA : txCountLow = {0}\n", txCountLow);
			
  		  	_GetTxCount(slaveAddr, PORTSEL_PORTA, (short)CNT_CFG_REG_OFFSET_TX_BROADCAST_H, ref junk);
  		  	txCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetTxCountA : txCountHigh = {0}\n", txCountHigh);

  		  	txCount = ((uint)txCountHigh << 16) +
  		    	txCountLow;
			Console.WriteLine("GetTxCountA : txCount = {0}\n",txCount);
			
  		  	if (txCount > 0x30000000)
  		  		txCount = 0; /* negative number ?*/

  		  	return txCount;
        }
        
        
        /// <summary>
        /// Port B transmit broadcast read with the 0x30000000 ceiling.
        /// </summary>
        public uint GetTxBroadcastB(byte slaveAddr)
        {
  		  	uint txCount=0;
  			ushort txCountLow=0,
			  	txCountHigh=0,
			  	junk=0;

  		  	/* select port B .. and read counter */
			_GetTxCount(slaveAddr, PORTSEL_PORTB, (short)CNT_CFG_REG_OFFSET_TX_BROADCAST_L, ref junk);
  		  	txCountLow = ReverseBytes(junk);
			Console.WriteLine("GetTxCountB : txCountLow = {0}\n", txCountLow);
			
  		  	_GetTxCount(slaveAddr, PORTSEL_PORTB, (short)CNT_CFG_REG_OFFSET_TX_BROADCAST_H, ref junk);
  		  	txCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetTxCountB : txCountHigh = {0}\n", txCountHigh);

  		  	txCount = ((uint)txCountHigh << 16) +
  		    	txCountLow;
			Console.WriteLine("GetTxCountB : txCount = {0}\n",txCount);
			
  		  	if (txCount > 0x30000000)
  		  		txCount = 0; /* negative number ?*/

  		  	return txCount;
        }
        
        
        /// <summary>
        /// Reads the transmit multicast pair (0x146/0x147) on the interlink port with the
        /// 0x30000000 ceiling.
        /// </summary>
        public uint GetTxMulticastI(byte slaveAddr)
        {
  		  	uint txCount=0;
  			ushort txCountLow=0,
			  	txCountHigh=0,
			  	junk=0;

  		  	/* select port I .. and read counter */
			_GetTxCount(slaveAddr, PORTSEL_INTERLINK_PORT, (short)CNT_CFG_REG_OFFSET_TX_MULTICAST_L, ref junk);
  		  	txCountLow = ReverseBytes(junk);
			Console.WriteLine("GetTxCountA : txCountLow = {0}\n", txCountLow);
			
  		  	_GetTxCount(slaveAddr, PORTSEL_INTERLINK_PORT, (short)CNT_CFG_REG_OFFSET_TX_MULTICAST_H, ref junk);
  		  	txCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetTxCountA : txCountHigh = {0}\n", txCountHigh);

  		  	txCount = ((uint)txCountHigh << 16) +
  		    	txCountLow;
			Console.WriteLine("GetTxCountA : txCount = {0}\n",txCount);
			
  		  	if (txCount > 0x30000000)
  		  		txCount = 0; /* negative number ?*/

  		  	return txCount;
        }
        
        
        /// <summary>
        /// Port A transmit multicast read with the 0x30000000 ceiling.
        /// </summary>
        public uint GetTxMulticastA(byte slaveAddr)
        {
  		  	uint txCount=0;
  			ushort txCountLow=0,
			  	txCountHigh=0,
			  	junk=0;

  		  	/* select port A .. and read counter */
			_GetTxCount(slaveAddr, PORTSEL_PORTA, (short)CNT_CFG_REG_OFFSET_TX_MULTICAST_L, ref junk);
  		  	txCountLow = ReverseBytes(junk);
			Console.WriteLine("GetTxCountA : txCountLow = {0}\n", txCountLow);
			
  		  	_GetTxCount(slaveAddr, PORTSEL_PORTA, (short)CNT_CFG_REG_OFFSET_TX_MULTICAST_H, ref junk);
  		  	txCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetTxCountA : txCountHigh = {0}\n", txCountHigh);

  		  	txCount = ((uint)txCountHigh << 16) +
  		    	txCountLow;
			Console.WriteLine("GetTxCountA : txCount = {0}\n",txCount);
			
  		  	if (txCount > 0x30000000)
  		  		txCount = 0; /* negative number ?*/

  		  	return txCount;
        }
        
        
        /// <summary>
        /// Port B transmit multicast read with the 0x30000000 ceiling.
        /// </summary>
        public uint GetTxMulticastB(byte slaveAddr)
        {
  		  	uint txCount=0;
  			ushort txCountLow=0,
			  	txCountHigh=0,
			  	junk=0;

  		  	/* select port B .. and read counter */
			_GetTxCount(slaveAddr, PORTSEL_PORTB, (short)CNT_CFG_REG_OFFSET_TX_MULTICAST_L, ref junk);
  		  	txCountLow = ReverseBytes(junk);
			Console.WriteLine("GetTxCountB : txCountLow = {0}\n", txCountLow);
			
  		  	_GetTxCount(slaveAddr, PORTSEL_PORTB, (short)CNT_CFG_REG_OFFSET_TX_MULTICAST_H, ref junk);
  		  	txCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetTxCountB : txCountHigh = {0}\n", txCountHigh);

  		  	txCount = ((uint)txCountHigh << 16) +
  		    	txCountLow;
			Console.WriteLine("GetTxCountB : txCount = {0}\n",txCount);
			
  		  	if (txCount > 0x30000000)
  		  		txCount = 0; /* negative number ?*/

  		  	return txCount;
        }
        
        
        /// <summary>
        /// Reads the transmit HSR/PRP pair (0x148/0x149) on the interlink port, unclamped, unlike
        /// the receive HSR/PRP getters.
        /// </summary>
        public uint GetTxHsrPrpI(byte slaveAddr)
        {
  		  	uint txCount=0;
  			ushort txCountLow=0,
			  	txCountHigh=0,
			  	junk=0;

  		  	/* select port I .. and read counter */
			_GetTxCount(slaveAddr, PORTSEL_INTERLINK_PORT, (short)CNT_CFG_REG_OFFSET_TX_HSRPRP_L, ref junk);
  		  	txCountLow = ReverseBytes(junk);
			Console.WriteLine("GetTxCountA : txCountLow = {0}\n", txCountLow);
			
  		  	_GetTxCount(slaveAddr, PORTSEL_INTERLINK_PORT, (short)CNT_CFG_REG_OFFSET_TX_HSRPRP_H, ref junk);
  		  	txCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetTxCountA : txCountHigh = {0}\n", txCountHigh);

  		  	txCount = ((uint)txCountHigh << 16) +
  		    	txCountLow;
			Console.WriteLine("GetTxCountA : txCount = {0}\n",txCount);

  		  	return txCount;
        }
        
        
        /// <summary>
        /// Port A transmit HSR/PRP read, unclamped.
        /// </summary>
        public uint GetTxHsrPrpA(byte slaveAddr)
        {
  		  	uint txCount=0;
  			ushort txCountLow=0,
			  	txCountHigh=0,
			  	junk=0;

  		  	/* select port A .. and read counter */
			_GetTxCount(slaveAddr, PORTSEL_PORTA, (short)CNT_CFG_REG_OFFSET_TX_HSRPRP_L, ref junk);
  		  	txCountLow = ReverseBytes(junk);
			Console.WriteLine("GetTxCountA : txCountLow = {0}\n", txCountLow);
			
  		  	_GetTxCount(slaveAddr, PORTSEL_PORTA, (short)CNT_CFG_REG_OFFSET_TX_HSRPRP_H, ref junk);
  		  	txCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetTxCountA : txCountHigh = {0}\n", txCountHigh);

  		  	txCount = ((uint)txCountHigh << 16) +
  		    	txCountLow;
			Console.WriteLine("GetTxCountA : txCount = {0}\n",txCount);

  		  	return txCount;
        }
        
        
        /// <summary>
        /// Port B transmit HSR/PRP read, unclamped.
        /// </summary>
        public uint GetTxHsrPrpB(byte slaveAddr)
        {
  		  	uint txCount=0;
  			ushort txCountLow=0,
			  	txCountHigh=0,
			  	junk=0;

  		  	/* select port B .. and read counter */
			_GetTxCount(slaveAddr, PORTSEL_PORTB, (short)CNT_CFG_REG_OFFSET_TX_HSRPRP_L, ref junk);
  		  	txCountLow = ReverseBytes(junk);
			Console.WriteLine("GetTxCountB : txCountLow = {0}\n", txCountLow);
			
  		  	_GetTxCount(slaveAddr, PORTSEL_PORTB, (short)CNT_CFG_REG_OFFSET_TX_HSRPRP_H, ref junk);
  		  	txCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetTxCountB : txCountHigh = {0}\n", txCountHigh);

  		  	txCount = ((uint)txCountHigh << 16) +
  		    	txCountLow;
			Console.WriteLine("GetTxCountB : txCount = {0}\n",txCount);

  		  	return txCount;
        }
        
        
        /// <summary>
        /// Reads the priority-queue drop pair (0x160/0x161) on the interlink port through the
        /// transmit entry point, unclamped.
        /// </summary>
        public uint GetPriqDropI(byte slaveAddr)
        {
  		  	uint txCount=0;
  			ushort txCountLow=0,
			  	txCountHigh=0,
			  	junk=0;

  		  	/* select port I .. and read counter */
			_GetTxCount(slaveAddr, PORTSEL_INTERLINK_PORT, (short)CNT_CFG_REG_OFFSET_PRIQ_DROP_L, ref junk);
  		  	txCountLow = ReverseBytes(junk);
			Console.WriteLine("GetTxCountA : txCountLow = {0}\n", txCountLow);
			
  		  	_GetTxCount(slaveAddr, PORTSEL_INTERLINK_PORT, (short)CNT_CFG_REG_OFFSET_PRIQ_DROP_H, ref junk);
  		  	txCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetTxCountA : txCountHigh = {0}\n", txCountHigh);

  		  	txCount = ((uint)txCountHigh << 16) +
  		    	txCountLow;
			Console.WriteLine("GetTxCountA : txCount = {0}\n",txCount);

  		  	return txCount;
        }

        /// <summary>
        /// Port A priority-queue drop read through _GetTxCount, unclamped.
        /// </summary>
        public uint GetPriqDropA(byte slaveAddr)
        {
  		  	uint txCount=0;
  			ushort txCountLow=0,
			  	txCountHigh=0,
			  	junk=0;

  		  	/* select port A .. and read counter */
			_GetTxCount(slaveAddr, PORTSEL_PORTA, (short)CNT_CFG_REG_OFFSET_PRIQ_DROP_L, ref junk);
  		  	txCountLow = ReverseBytes(junk);
			Console.WriteLine("GetTxCountA : txCountLow = {0}\n", txCountLow);
			
  		  	_GetTxCount(slaveAddr, PORTSEL_PORTA, (short)CNT_CFG_REG_OFFSET_PRIQ_DROP_H, ref junk);
  		  	txCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetTxCountA : txCountHigh = {0}\n", txCountHigh);

  		  	txCount = ((uint)txCountHigh << 16) +
  		    	txCountLow;
			Console.WriteLine("GetTxCountA : txCount = {0}\n",txCount);

  		  	return txCount;
        }
        /// <summary>
        /// Port B priority-queue drop read through _GetTxCount, unclamped.
        /// </summary>
        public uint GetPriqDropB(byte slaveAddr)
        {
  		  	uint txCount=0;
  			ushort txCountLow=0,
			  	txCountHigh=0,
			  	junk=0;

  		  	/* select port B .. and read counter */
			_GetTxCount(slaveAddr, PORTSEL_PORTB, (short)CNT_CFG_REG_OFFSET_PRIQ_DROP_L, ref junk);
  		  	txCountLow = ReverseBytes(junk);
			Console.WriteLine("GetTxCountB : txCountLow = {0}\n", txCountLow);
			
  		  	_GetTxCount(slaveAddr, PORTSEL_PORTB, (short)CNT_CFG_REG_OFFSET_PRIQ_DROP_H, ref junk);
  		  	txCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetTxCountB : txCountHigh = {0}\n", txCountHigh);

  		  	txCount = ((uint)txCountHigh << 16) +
  		    	txCountLow;
			Console.WriteLine("GetTxCountB : txCount = {0}\n",txCount);

  		  	return txCount;
        }
        
        /// <summary>
        /// Reads the early-drop pair (0x162/0x163) on the interlink port through the transmit entry
        /// point, unclamped. At 0x163 it holds the highest offset passed to the native layer.
        /// </summary>
        public uint GetEarlyDropI(byte slaveAddr)
        {
  		  	uint txCount=0;
  			ushort txCountLow=0,
			  	txCountHigh=0,
			  	junk=0;

  		  	/* select port I .. and read counter */
			_GetTxCount(slaveAddr, PORTSEL_INTERLINK_PORT, (short)CNT_CFG_REG_OFFSET_EARLY_DROP_L, ref junk);
  		  	txCountLow = ReverseBytes(junk);
			Console.WriteLine("GetTxCountA : txCountLow = {0}\n", txCountLow);
			
  		  	_GetTxCount(slaveAddr, PORTSEL_INTERLINK_PORT, (short)CNT_CFG_REG_OFFSET_EARLY_DROP_H, ref junk);
  		  	txCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetTxCountA : txCountHigh = {0}\n", txCountHigh);

  		  	txCount = ((uint)txCountHigh << 16) +
  		    	txCountLow;
			Console.WriteLine("GetTxCountA : txCount = {0}\n",txCount);

  		  	return txCount;
        }
        /// <summary>
        /// Port A early-drop read through _GetTxCount, unclamped.
        /// </summary>
        public uint GetEarlyDropA(byte slaveAddr)
        {
  		  	uint txCount=0;
  			ushort txCountLow=0,
			  	txCountHigh=0,
			  	junk=0;

  		  	/* select port A .. and read counter */
			_GetTxCount(slaveAddr, PORTSEL_PORTA, (short)CNT_CFG_REG_OFFSET_EARLY_DROP_L, ref junk);
  		  	txCountLow = ReverseBytes(junk);
			Console.WriteLine("GetTxCountA : txCountLow = {0}\n", txCountLow);
			
  		  	_GetTxCount(slaveAddr, PORTSEL_PORTA, (short)CNT_CFG_REG_OFFSET_EARLY_DROP_H, ref junk);
  		  	txCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetTxCountA : txCountHigh = {0}\n", txCountHigh);

  		  	txCount = ((uint)txCountHigh << 16) +
  		    	txCountLow;
			Console.WriteLine("GetTxCountA : txCount = {0}\n",txCount);

  		  	return txCount;
        }
        
        /// <summary>
        /// Port B early-drop read through _GetTxCount, unclamped.
        /// </summary>
        public uint GetEarlyDropB(byte slaveAddr)
        {
  		  	uint txCount=0;
  			ushort txCountLow=0,
			  	txCountHigh=0,
			  	junk=0;

  		  	/* select port B .. and read counter */
			_GetTxCount(slaveAddr, PORTSEL_PORTB, (short)CNT_CFG_REG_OFFSET_EARLY_DROP_L, ref junk);
  		  	txCountLow = ReverseBytes(junk);
			Console.WriteLine("GetTxCountB : txCountLow = {0}\n", txCountLow);
			
  		  	_GetTxCount(slaveAddr, PORTSEL_PORTB, (short)CNT_CFG_REG_OFFSET_EARLY_DROP_H, ref junk);
  		  	txCountHigh = ReverseBytes(junk);
			Console.WriteLine("GetTxCountB : txCountHigh = {0}\n", txCountHigh);

  		  	txCount = ((uint)txCountHigh << 16) +
  		    	txCountLow;
			Console.WriteLine("GetTxCountB : txCount = {0}\n",txCount);

  		  	return txCount;
        }
        
        
        public byte GetLinkSpeedA(byte slaveAddr)
        {
  		  	byte linkStatus = 0;

  		  	return linkStatus;
        }

        
        public byte GetLinkSpeedB(byte slaveAddr)
        {
  		  	byte linkStatus = 0;

  		  	return linkStatus;
        }

        
        /// <summary>
        /// Asks the native layer for the link status of the PHY at PHY_ADDR_LANA (4) on the given
        /// slave and returns it narrowed to a byte.
        /// </summary>
        public byte GetLinkStatusA(byte slaveAddr)
        {
  		  	int junk=0;
  			byte linkStatus = 0;

  		  	junk = _GetLinkStatus(slaveAddr, PHY_ADDR_LANA);
  		  	// The explicit cast keeps only the low 8 bits in the default unchecked context: 0x101
  		  	// becomes 0x01 and -1 becomes 0xFF.
  		  	linkStatus = (byte)junk;

  		  	return linkStatus;
        }
        
        
        /// <summary>
        /// Same as GetLinkStatusA but for the PHY at PHY_ADDR_LANB (6); the int result is cut to
        /// its low byte in the same way.
        /// </summary>
        public byte GetLinkStatusB(byte slaveAddr)
        {
  		  	int junk=0;
  		  	byte linkStatus = 0;

  		  	junk = _GetLinkStatus(slaveAddr, PHY_ADDR_LANB);
  		  	linkStatus = (byte)junk;


  		  	return linkStatus;
        }
        

        /// <summary>
        /// Reads the GPIO word once, keeps its low three bits and maps them to a mode byte: 7 (the
        /// PRP pattern) gives 1, 4 (the HSR pattern) gives 2, and anything else also gives 1.
        /// Example: a GPIO word of 0x2C masks to 4 and returns 2. The fault pattern (1) is not
        /// separated out here and also returns 1; GetFaultyMode tests it on its own.
        /// </summary>
        public byte GetCurrMode(byte slaveAddr)
        {
  		  	int gpio_data = 0;
  		  	int mode = 0;

  		  	gpio_data = _GetGpioData(slaveAddr, CMD_CODE_GET_GPIO_DATA_LOW);
  		  	Console.WriteLine("gpioData = {0}", gpio_data);
  		  	// Masking first means the comparisons below see only values 0 to 7; a negative native
  		  	// result such as -1 masks to 7 and so counts as the PRP pattern.
  		  	gpio_data = gpio_data & 0x7;
  		  	Console.WriteLine("gpioData & 0x7 = {0}", (gpio_data & 0x7));
  		  	Console.WriteLine("GPIO_MODE_PRP & 0x7 = {0}", (GPIO_MODE_PRP & 0x7));
  		  	Console.WriteLine("GPIO_MODE_HSR & 0x7 = {0}", (GPIO_MODE_HSR & 0x7));
  		  	// The PRP test comes first; because every unmatched value also maps to 1, only a match
  		  	// with the HSR pattern can produce 2.
  		  	if (gpio_data == (GPIO_MODE_PRP & 0x7))
  		    	mode = 1;
  		  	else if (gpio_data == (GPIO_MODE_HSR & 0x7))
  		    	mode = 2;
  		  	else /* default .. ? */
  		  	  mode = 1;

  		    // mode is always 1 or 2 here, so the byte cast cannot truncate.
  		    return (byte)mode;
        }

        /// <summary>
        /// Returns 1 when the low three GPIO bits equal the PRP pattern (7) and 0 otherwise. It
        /// makes its own native read, so calling it next to GetHsrMode or GetFaultyMode means
        /// separate reads that may see different GPIO words.
        /// </summary>
        public byte GetPrpMode(byte slaveAddr)
        {
  			int gpio_data = 0;
  			int mode = 0;
  			gpio_data = _GetGpioData(slaveAddr, CMD_CODE_GET_GPIO_DATA_LOW);
  			gpio_data = gpio_data & 0x7;
  			if (gpio_data == (GPIO_MODE_PRP & 0x7))
    			mode = 1;
  			return (byte)mode;
        }
        /// <summary>
        /// Returns 1 when the low three GPIO bits equal the HSR pattern (4) and 0 otherwise, from
        /// its own fresh GPIO read.
        /// </summary>
        public byte GetHsrMode(byte slaveAddr)
        {
			int gpio_data = 0;
			int mode = 0;

			gpio_data = _GetGpioData(slaveAddr, CMD_CODE_GET_GPIO_DATA_LOW);
  			gpio_data = gpio_data & 0x7;
  			if (gpio_data == (GPIO_MODE_HSR & 0x7))
    			mode = 1;

  			return (byte)mode;
        }
        /// <summary>
        /// Returns 1 when the low three GPIO bits equal the fault pattern (1) and 0 otherwise; it
        /// is the only getter here that reports that pattern separately.
        /// </summary>
        public byte GetFaultyMode(byte slaveAddr)
        {
  			int gpio_data = 0;
  			int mode = 0;

  			gpio_data = _GetGpioData(slaveAddr, CMD_CODE_GET_GPIO_DATA_LOW);
  			gpio_data = gpio_data & 0x7;
  			if (gpio_data == (GPIO_MODE_FAULT & 0x7))
    			mode = 1; 

  		  	return (byte)mode;
        }

        /// <summary>
        /// Passes the native MDIO bus status for the slave address straight back to the caller,
        /// with no masking or narrowing.
        /// </summary>
        public int GetMdioBusStatus(byte slaveAddr)
        {

  		  	int mdioBusStatus = 0;

  		  	mdioBusStatus = _GetMdioBusStatus(slaveAddr);

  		  	return mdioBusStatus;
        }
        
	}
}
