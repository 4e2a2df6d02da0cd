/*
 * Two plain data classes with no logic beyond defaults: one holds SNMP connection settings, all
 * kept as strings, and one holds the status, address, interface index and per-LAN counters
 * reported for a single Redbox.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Security.Permissions;
using System.Net.Sockets;


namespace selleMex
{
    /// <summary>
    /// Every setting is text, so a caller that needs a number must parse it itself.
    /// </summary>
    public class SnmpParm
    {
        public String snmpReadCommunity { get; set; }
        public String snmpWriteCommunity { get; set; }
        public String snmpPort { get; set; }
        public String snmpTimeout { get; set; }
        public String snmpRetry { get; set; }

        /// <summary>
        /// Gives every setting a value so none starts out null; 161 is the well-known SNMP agent
        /// port.
        /// </summary>
        public SnmpParm()
        {
            snmpReadCommunity   = "public";
            snmpWriteCommunity  = "private";
            snmpPort = "161";
            snmpTimeout = "10";
            snmpRetry = "0";
        }

    }

    /// <summary>
    /// One Redbox of the list, with the values that the service reports for it.
    /// </summary>
    public class MxHsrPrpData
    {
        public int status { get; set; }
        public int number { get; set; }
        public String ipAddress { get; set; }
        public int interfaceIndex { get; set; }
        /// <summary>
        /// Counters come in A, B and C triples, one per letter, while only A and B also carry a
        /// link status.
        /// </summary>
        public int countTxA { get; set; }
        public int countTxB { get; set; }
        public int countTxC { get; set; }
        public int countErrorWrongLanA { get; set; }
        public int countErrorWrongLanB { get; set; }
        public int countErrorWrongLanC { get; set; }
        public int countRxA { get; set; }
        public int countRxB { get; set; }
        public int countRxC { get; set; }
        public int countErrorRxA { get; set; }
        public int countErrorRxB { get; set; }
        public int countErrorRxC { get; set; }
        public int countDuplicateA { get; set; }
        public int countDuplicateB { get; set; }
        public int countDuplicateC { get; set; }
        public int nodeType { get; set; }
        public int linkStatusA { get; set; }
        public int linkStatusB { get; set; }

    }

}
