using Advantech.Adam;

namespace AdamOPC
{
    /// <summary>
    /// The device families of the wizard. MicroDCS is the ADAM-6000 series.
    /// </summary>
    public enum AdamDeviceType
    {
        Adam4000,
        Adam5000,
        MicroDCS,
        Apax5000
    }

    /// <summary>
    /// What the wizard has gathered about one device. The pages take it by ref, read it and write
    /// back slot names and conversions.
    /// </summary>
    public class WizardData
    {
        private const int SlotTotal = 32;
        private const int ChannelTotal = 32;

        public AdamDeviceType AdamDeviceType;
        public Adam4000Type Adam4000ModuleType;
        public Adam6000Type Adam6000ModuleType;
        // The ADAM-5000 controller: Adam5000Type.Adam5000 is the ADAM-5000/485, any other value
        // the ADAM-5000E.
        public Adam5000Type Adam5000ModuleType;
        // One module per slot.
        public Adam5000Type[] Adam5000ModuleTypes = new Adam5000Type[SlotTotal];
        public Apax5000Type[] Apax5000ModuleTypes = new Apax5000Type[SlotTotal];

        // The conversion of each row of a single module, and of each channel of a slot: 0 for
        // none, n for the n-th child of the device tree's Nodes[1].
        public int[] m_IdxConv4k = new int[ChannelTotal];
        public int[][] m_Slot_IdxConv = new int[SlotTotal][];

        // The starting Modbus addresses of each slot, 1 at the least.
        public int[] m_Slot_Addrs4X = new int[SlotTotal];
        public int[] m_Slot_Addrs0X = new int[SlotTotal];
        public string[] m_Slot_Names = new string[SlotTotal];

        public string m_strDvzName = "";
        public int m_iAddr;
        public string m_strIP = "";
        public int m_iTCPPort;
        public int m_iTimeout_Read;
        public int m_iTimeout_Write;
        public int m_iTimeout_Suspend;
        public int m_iTimeout_Period;

        public WizardData()
        {
            for (int i = 0; i < SlotTotal; i++)
            {
                m_Slot_IdxConv[i] = new int[ChannelTotal];
                m_Slot_Addrs4X[i] = 1;
                m_Slot_Addrs0X[i] = 1;
            }
        }

        /// <summary>
        /// The channel counts of the APAX-5000 modules, from their datasheets; 0 where a module
        /// has none.
        /// </summary>
        public static int AnalogInput_GetChannelTotal(Apax5000Type i_Type)
        {
            switch (i_Type)
            {
                case Apax5000Type.Apax5013:
                    return 8;
                case Apax5000Type.Apax5017:
                case Apax5000Type.Apax5017H:
                case Apax5000Type.Apax5018:
                    return 12;
                default:
                    return 0;
            }
        }

        public static int AnalogOutput_GetChannelTotal(Apax5000Type i_Type)
        {
            return (i_Type == Apax5000Type.Apax5028) ? 8 : 0;
        }

        public static int Counter_GetChannelTotal(Apax5000Type i_Type)
        {
            return (i_Type == Apax5000Type.Apax5080) ? 4 : 0;
        }

        public static int DigitalInput_GetChannelTotal(Apax5000Type i_Type)
        {
            switch (i_Type)
            {
                case Apax5000Type.Apax5040:
                    return 24;
                case Apax5000Type.Apax5045:
                    return 12;
                default:
                    return 0;
            }
        }

        public static int DigitalOutput_GetChannelTotal(Apax5000Type i_Type)
        {
            switch (i_Type)
            {
                case Apax5000Type.Apax5045:
                case Apax5000Type.Apax5060:
                    return 12;
                case Apax5000Type.Apax5046:
                    return 24;
                default:
                    return 0;
            }
        }
    }
}
