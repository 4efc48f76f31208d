// Stand-in for the Navitar motorized-lens controller library (Navitar namespace): a controller on a named port
// that opens no real port. It keeps the registers it is written and answers reads the way the module expects:
// a write to a target register moves the lens there and ends with the state 0 (idle), a write of 0 to a home
// register resets its state, and a write of 1 homes the axis (state 0x200 on the legacy board, 0xE00 on the newer one).
using System.Collections.Generic;

namespace Navitar
{
    public class ControllerLegacy
    {
        // Registers: 0x10/0x20 target, 0x12/0x22 current position, 0x13/0x23 home command, 0x14/0x24 state
        // (zoom/focus).
        private readonly Dictionary<uint, int> m_registers = new Dictionary<uint, int>();
        private readonly int m_homedState;
        private const int HomePosition = 10;

        public ControllerLegacy(string portName) : this(portName, 0x200) { }

        protected ControllerLegacy(string portName, int homedState)
        {
            PortName = portName;
            m_homedState = homedState;
        }

        public string PortName { get; private set; }

        public bool Connected { get; private set; }

        public void Connect()
        {
            Connected = !string.IsNullOrEmpty(PortName);
        }

        public int Read(int register)
        {
            lock (m_registers)
            {
                int value;
                return m_registers.TryGetValue((uint)register, out value) ? value : 0;
            }
        }

        public void Write(uint register, int value)
        {
            lock (m_registers)
            {
                m_registers[register] = value;
                switch (register)
                {
                    case 0x10: m_registers[0x12] = value; m_registers[0x14] = 0; break;
                    case 0x20: m_registers[0x22] = value; m_registers[0x24] = 0; break;
                    case 0x13: Home(0x12, 0x14, value); break;
                    case 0x23: Home(0x22, 0x24, value); break;
                }
            }
        }

        private void Home(uint position, uint state, int command)
        {
            m_registers[state] = command == 0 ? 0 : m_homedState;
            if (command != 0) m_registers[position] = HomePosition;
        }
    }

    /// <summary>The newer lens board; the same register map with its own homed state.</summary>
    public class NavitarController : ControllerLegacy
    {
        public NavitarController(string portName) : base(portName, 0xE00) { }
    }

    public class NavitarControllerSingleton
    {
        private static readonly NavitarControllerSingleton s_instance = new NavitarControllerSingleton();

        public static NavitarControllerSingleton GetInstance() => s_instance;

        /// <summary>Number of boards attached: no USB bus is scanned, so none.</summary>
        public int GetTotalofDriver() => 0;

        /// <summary>The board on that port: none is attached.</summary>
        public NavitarController GetController(string portName) => null;
    }
}
