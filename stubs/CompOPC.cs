// Stand-in for the maker's Advantech.CompOPC library, which cannot be had: the table of the
// ADAM-4000, ADAM-5000 and ADAM-6000 modules that the pages support, and the Modbus location,
// address and data type of each of their channels.
using System.Collections;
using Advantech.Adam;

namespace Advantech.CompOPC
{
    public enum AdamLocation
    {
        None = 0,
        BOOL_DI,
        BOOL_DO,
        UINT_AI,
        UINT_AO,
        UDINT_Counter,

        // The flags of the ADAM-4080 and ADAM-4080D.
        BOOL_Counting_Ch0 = 101,
        BOOL_Counting_Ch1,
        BOOL_Overflow_Ch0,
        BOOL_Overflow_Ch1,
        BOOL_ResetCounter_Ch0,
        BOOL_ResetCounter_Ch1,

        // The flags of the ADAM-5080 and ADAM-5081: a base per module, plus the channel.
        BOOL_5080_Counting_Ch0 = 10800,
        BOOL_5080_Counting_Ch1,
        BOOL_5080_Counting_Ch2,
        BOOL_5080_Counting_Ch3,
        BOOL_5081_Counting_Ch0 = 10810,
        BOOL_5081_Counting_Ch1,
        BOOL_5081_Counting_Ch2,
        BOOL_5081_Counting_Ch3,
        BOOL_5080_ResetCounter_Ch0 = 11800,
        BOOL_5080_ResetCounter_Ch1,
        BOOL_5080_ResetCounter_Ch2,
        BOOL_5080_ResetCounter_Ch3,
        BOOL_5081_ResetCounter_Ch0 = 11810,
        BOOL_5081_ResetCounter_Ch1,
        BOOL_5081_ResetCounter_Ch2,
        BOOL_5081_ResetCounter_Ch3,
        BOOL_5080_Overflow_Ch0 = 12800,
        BOOL_5080_Overflow_Ch1,
        BOOL_5080_Overflow_Ch2,
        BOOL_5080_Overflow_Ch3,
        BOOL_5081_Overflow_Ch0 = 12810,
        BOOL_5081_Overflow_Ch1,
        BOOL_5081_Overflow_Ch2,
        BOOL_5081_Overflow_Ch3
    }

    public class CompMDB
    {
        /// <summary>
        /// The supported modules; a module's row is its index here.
        /// </summary>
        private static readonly object[] m_Modules = {
            Adam4000Type.Adam4017, Adam4000Type.Adam4024, Adam4000Type.Adam4050,
            Adam4000Type.Adam4060, Adam4000Type.Adam4080, Adam4000Type.Adam4080D,
            Adam5000Type.Adam5013, Adam5000Type.Adam5017, Adam5000Type.Adam5017H,
            Adam5000Type.Adam5017UH, Adam5000Type.Adam5017UL, Adam5000Type.Adam5018,
            Adam5000Type.Adam5018H, Adam5000Type.Adam5024, Adam5000Type.Adam5050,
            Adam5000Type.Adam5051, Adam5000Type.Adam5052, Adam5000Type.Adam5055S,
            Adam5000Type.Adam5056S, Adam5000Type.Adam5060, Adam5000Type.Adam5068,
            Adam5000Type.Adam5069, Adam5000Type.Adam5080, Adam5000Type.Adam5081,
            Adam6000Type.Adam6017, Adam6000Type.Adam6024, Adam6000Type.Adam6050,
            Adam6000Type.Adam6051, Adam6000Type.Adam6060, Adam6000Type.Adam6224 };

        // Indexed as ModuleChannels.AI, AO, DI and DO.
        private static readonly string[] m_strModuleTypes = { "AI", "AO", "DI", "DO" };
        private static readonly string[] m_strModbusDataTypes = { "BOOL", "UINT", "UDINT" };

        /// <summary>
        /// Returns the module's row, or -1 when the table does not hold it.
        /// </summary>
        public static int GetIdx_AdamOpcSupport(Adam4000Type i_Type)
        {
            return System.Array.IndexOf(m_Modules, i_Type);
        }

        public static int GetIdx_AdamOpcSupport(Adam5000Type i_Type)
        {
            return System.Array.IndexOf(m_Modules, i_Type);
        }

        public static int GetIdx_AdamOpcSupport(Adam6000Type i_Type)
        {
            return System.Array.IndexOf(m_Modules, i_Type);
        }

        /// <summary>
        /// Returns the position of i_strType among the module types of the row, or -1 when the
        /// row has no such channels or there is no row.
        /// </summary>
        public static int GetCbx_AdamModuleTypeIndex(int i_iIdx, string i_strType)
        {
            return GetModuleTypes(i_iIdx).IndexOf(System.Array.IndexOf(m_strModuleTypes, i_strType));
        }

        /// <summary>
        /// A single module (slot 0) has its registers from 1 and its coils from 1, its DO coils
        /// from 17. In a rack each slot has 8 registers and 16 coils, its DO coils after its DI.
        /// A counter is a UDINT and takes two registers. With no row or no module type, the
        /// location is None, the address 0 and the data type index -1.
        /// </summary>
        public static void GetAdamLocationInfo(int i_iIdx, int i_iCbxIdx, int i_iCh, int i_iSlot,
            out AdamLocation o_Location, out int o_iAddr, out int o_iDataType)
        {
            ArrayList alTypes = GetModuleTypes(i_iIdx);
            o_Location = AdamLocation.None;
            o_iAddr = 0;
            o_iDataType = -1;
            if (i_iCbxIdx < 0 || i_iCbxIdx >= alTypes.Count)
                return;

            int iType = (int)alTypes[i_iCbxIdx];
            bool bRack = m_Modules[i_iIdx] is Adam5000Type;
            if (iType == ModuleChannels.DI || iType == ModuleChannels.DO)
            {
                o_Location = (iType == ModuleChannels.DI) ? AdamLocation.BOOL_DI : AdamLocation.BOOL_DO;
                o_iDataType = 0;
                if (bRack)
                    o_iAddr = i_iSlot * 16 + ((iType == ModuleChannels.DO) ? GetChannelTotal(i_iIdx, ModuleChannels.DI) : 0);
                else
                    o_iAddr = (iType == ModuleChannels.DO) ? 16 : 0;
                o_iAddr += i_iCh + 1;
            }
            else if (ModuleChannels.GetTotal(m_Modules[i_iIdx], ModuleChannels.CNT) > 0)
            {
                o_Location = AdamLocation.UDINT_Counter;
                o_iDataType = 2;
                o_iAddr = (bRack ? i_iSlot * 8 : 0) + i_iCh * 2 + 1;
            }
            else
            {
                o_Location = (iType == ModuleChannels.AI) ? AdamLocation.UINT_AI : AdamLocation.UINT_AO;
                o_iDataType = 1;
                o_iAddr = (bRack ? i_iSlot * 8 : 0) + i_iCh + 1;
            }
        }

        /// <summary>
        /// Returns the name of a Modbus data type, or an empty string for an unknown index.
        /// </summary>
        public static string GetModbusDataTypeStringbyIndex(int i_iIdx)
        {
            if (i_iIdx < 0 || i_iIdx >= m_strModbusDataTypes.Length)
                return "";
            return m_strModbusDataTypes[i_iIdx];
        }

        /// <summary>
        /// The module types of a row are the ones it has channels of, in the order AI, AO, DI, DO;
        /// a counter module's counters stand under AI. A missing row has none.
        /// </summary>
        private static ArrayList GetModuleTypes(int i_iIdx)
        {
            ArrayList alTypes = new ArrayList();
            for (int i = 0; i < m_strModuleTypes.Length; i++)
            {
                if (GetChannelTotal(i_iIdx, i) > 0)
                    alTypes.Add(i);
            }
            return alTypes;
        }

        /// <summary>
        /// Channels of one kind on a row's module, counters counted as AI; 0 where there is no row.
        /// </summary>
        private static int GetChannelTotal(int i_iIdx, int i_iKind)
        {
            if (i_iIdx < 0 || i_iIdx >= m_Modules.Length)
                return 0;
            if (i_iKind == ModuleChannels.AI)
                return ModuleChannels.GetTotal(m_Modules[i_iIdx], ModuleChannels.AI) + ModuleChannels.GetTotal(m_Modules[i_iIdx], ModuleChannels.CNT);
            return ModuleChannels.GetTotal(m_Modules[i_iIdx], i_iKind);
        }
    }
}
