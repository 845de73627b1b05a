/*
 * Drives one SYTARIX card through the PellaRo.ProCon API, and every call's return code goes
 * through PLC.ErrProcess. The constructor creates one YK_Axis per configured axis, so the shared
 * system profile must already be filled in. Read refreshes the bus status, the axes and the
 * digital input bytes into PLC.WX. Write runs each axis's Ex and then pushes outputs from PLC.WY
 * and PLC.Y. Work times the emergency stop. Read, Write and Work only act on the master instance,
 * and the emergency input is static, so all instances share it.
 */
using PLC.Data;
using PLC.Data.Mem;
using System;
using PellaRo;
namespace PLC.SYTARIX
{
    public class YK_Card
    {
        public readonly bool IsMaster;
        /// <summary>
        /// Reads from the shared memory block that GetBusStatus writes into, so the value is only
        /// as fresh as the last Read.
        /// </summary>
        public unsafe YKS_BusStatus BusStatus { get => YK_Controler.CardBase.Bit_Base->BusStatus; }
        public unsafe YKS_SysProfile SysConfig { get => YK_Controler.CardBase.Bit_Base->SysConfig; }

        public System.Collections.Generic.List<YK_Axis> Axis;
        public System.Collections.Generic.List<YK_Y> ControlerY;
        /// <summary>
        /// 总急停
        /// </summary>
        static YK_X Emg;
        /// <summary>
        /// 总急停,false=急停
        /// </summary>
        public bool EMG
        {
            get
            {
                // With no emergency input assigned, EMG reports false, which this property treats
                // as emergency stop.
                if (Emg == null) return false;
                YKS_HardEmgProfile profile = new YKS_HardEmgProfile();
                var k = PellaRo.ProCon.SYTARIX_GetHardEmgProfile(0, 0, ref profile);
                PLC.Data.PLC.ErrProcess("SYTARIX_GetHardEmgProfile", k, true, null);
                return profile.emg_stop_input0.value == YKE_BOOL.ON;
            }
        }
        public unsafe void SetEmg(YK_X Emg, uint filter_tim = 100)
        {
            // The static input is stored even on a non-master card. Only the master, and only
            // outside simulation, writes the hardware profile.
            YK_Card.Emg = Emg;
            if (!IsMaster) return;
            if (PLC.Data.PLC.Sys->Simulation) return;
            var v = new YKS_HardEmgProfile();
            v.emg_stop_input0.enable = YKE_BOOL.ON;
            // The input's CH is used as the byte index and its No as the bit within that byte.
            v.emg_stop_input0.byte_index = (uint)Emg.ActualAddr.CH;
            v.emg_stop_input0.bit_offset = (uint)Emg.ActualAddr.No;
            v.emg_stop_input0.filter_tim = filter_tim;
            // The input is configured as inverted with the given filter time, 100 by default.
            v.emg_stop_input0.inv = YKE_BOOL.ON;
            var k = PellaRo.ProCon.SYTARIX_SetHardEmgProfile(0, 0, v);
            PLC.Data.PLC.ErrProcess("SYTARIX_SetHardEmgProfile", k, true, null);
        }

        public Time EmgTime;
        private static System.Collections.Generic.List<YK_Y> ByteY;
        private static System.Collections.Generic.List<YK_Y> BitY;
        private PLC.Data.Main.BaseStructure.Bit16_CH Addr = new PLC.Data.Main.BaseStructure.Bit16_CH();

        public YK_Card(bool IsMaster)
        {
            this.IsMaster = IsMaster;
            Axis = new System.Collections.Generic.List<YK_Axis>();
            ControlerY = new System.Collections.Generic.List<YK_Y>();
            // The axis count comes from SysConfig in shared memory. If the profile is not loaded
            // yet, no axes are created.
            for (uint i = 0; i < SysConfig.config_axis_num; i++)
            {
                Axis.Add(new YK_Axis(i, IsMaster));
            }
            // The emergency timer is bound to timer 0 of the PLC timer array.
            EmgTime = PLC.Data.PLC.T[0];
        }

        /// <summary>
        /// 读取
        /// </summary>
        internal unsafe void Read()
        {
            if (IsMaster)
            {
                GetBusStatus();
                if (Axis.Count > 0)
                {
                    for (int i = 0; i < Axis.Count; i++)
                    {
                        Axis[i].Read();
                    }
                    // Covers program numbers 0 to 9. A flag is set when any axis of that program
                    // has a driver error or a warning other than NO_WARNING.
                    for (int i = 0; i < 10; i++)
                    {
                        PLC.Data.PLC.轴报警[i] = Axis.FindAll(x => x.PorgramNum == i && x.AxisStatus.drv_error_id != 0).Count > 0;
                        PLC.Data.PLC.轴警告[i] = Axis.FindAll(x => x.PorgramNum == i && x.AxisStatus.axis_warn_id != YKE_AxisWarningID.NO_WARNING).Count > 0;
                    }
                }
                for (uint i = 0; i < YK_Controler.X_Bytes; i++)
                {
                    byte v = 0;
                    var k = PellaRo.ProCon.SYTARIX_ReadDigitalInputByte(0, i, ref v);
                    PLC.Data.PLC.ErrProcess("SYTARIX_ReadDigitalInputByte", k, true, null);
                    // Two input bytes fill one 16-bit word, e.g. byte 5 goes to WX[2].Byte[1].
                    var W = (int)(i / 2);
                    var B = i % 2;
                    PLC.Data.PLC.WX[W].Byte[B] = v;
                }
            }
        }

        /// <summary>
        /// 写入
        /// </summary>
        internal unsafe void Write()
        {
            if (IsMaster)
            {
                if (Axis.Count > 0)
                {
                    for (int i = 0; i < Axis.Count; i++)
                    {
                        Axis[i].Ex();
                    }
                }
                for (uint i = 0; i < YK_Controler.Y_Bytes; i++)
                {
                    int W = (int)(i / 2);
                    int B = (int)(i % 2);
                    // Finds the controller outputs mapped to this byte with Y_EX set. If there are
                    // none, the whole byte is written from WY in one call.
                    ByteY = ControlerY.FindAll(x => x.ActualAddr.CH == i && x.Y_EX);
                    if (ByteY.Count > 0)
                    {
                        for (uint n = 0; n < 8; n++)
                        {
                            BitY = ByteY.FindAll(x => x.ActualAddr.No == n && x.Y_EX);
                            if (BitY.Count > 0)
                            {
                                // This bit belongs to a controller-driven output, so its actual
                                // state is read back into PLC.Y instead of being written.
                                YKE_BOOL v = default(YKE_BOOL);
                                var k = PellaRo.ProCon.SYTARIX_ReadDigitalOutputBit(0, (uint)BitY[0].ActualAddr.CH, (uint)BitY[0].ActualAddr.No, ref v);
                                PLC.Data.PLC.ErrProcess("SYTARIX_ReadDigitalOutputBit", k, true, null);
                                PLC.Data.PLC.Y[BitY[0].Addr.Addr] = Convert.ToBoolean(v);
                            }
                            else
                            {
                                // Any other bit in the same byte is written from PLC.Y, addressed
                                // by its flat bit index, e.g. byte 2 bit 3 gives index 19.
                                Addr.Addr = PLC.Data.Main.BaseStructure.Bit16_CH.No_To_Addr((int)i * 8 + (int)n);
                                var k = PellaRo.ProCon.SYTARIX_WriteDigitalOutputBit(0, i, n, (YKE_BOOL)Convert.ToUInt32(PLC.Data.PLC.Y[Addr.Addr]));
                                PLC.Data.PLC.ErrProcess("SYTARIX_WriteDigitalOutputBit", k, true, null);
                            }
                        }
                    }
                    else
                    {
                        var k = PellaRo.ProCon.SYTARIX_WriteDigitalOutputByte(0, i, PLC.Data.PLC.WY[W].Byte[B]);
                        PLC.Data.PLC.ErrProcess("SYTARIX_WriteDigitalOutputByte", k, true, null);
                    }
                }
            }
        }

        /// <summary>
        /// 工作
        /// </summary>
        internal void Work()
        {
            if (IsMaster)
            {
                // The timer input is !EMG, which is true during an emergency stop. It uses a
                // preset of 30 in OFF mode.
                EmgTime.Tim(!EMG, 30, PLC.Data.PLC.Tim_Type.OFF);//急停定时
            }
        }

        /// <summary>
        /// 获取总线状态
        /// </summary>
        public unsafe void GetBusStatus()
        {
            // Writes the status directly into shared memory, where the BusStatus property reads
            // it.
            var n = PellaRo.ProCon.SYTARIX_ReadBusStatus(0, YKE_NODE.AOH, ref YK_Controler.CardBase.Bit_Base->BusStatus);
            PLC.Data.PLC.ErrProcess("SYTARIX_ReadBusStatus", n, true, null);
        }

        /// <summary>
        /// 总线重启
        /// </summary>
        public static YKS_BusStatus SysWarmReset()
        {
            YKS_BusStatus busStatus = new YKS_BusStatus();
            var n = PellaRo.ProCon.SYTARIX_SysWarmReset(0, YKE_NODE.AOH);
            PLC.Data.PLC.ErrProcess("SYTARIX_SysWarmReset", n, true, null);
            // Polls at most 200 times with no delay and stops once the bus reports AOH_READY. The
            // last status read is returned, which may not be ready.
            for (int i = 0; i < 200; i++)
            {
                n = PellaRo.ProCon.SYTARIX_ReadBusStatus(0, YKE_NODE.AOH, ref busStatus);
                PLC.Data.PLC.ErrProcess("SYTARIX_ReadBusStatus", n, true, null);
                if (busStatus.bus_status == YKE_BUS_STATUS.AOH_READY) break;
            }
            return busStatus;
        }
    }
}
