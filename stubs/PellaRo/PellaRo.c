/*
 * PellaRo.c - a plain stand-in of the PellaRo controller runtime (PellaRo.dll), the EtherCAT
 * motion controller that the SYTARIX binding calls. The real runtime is a device; this file
 * only lets the binding run here: one simulated controller in process memory, instant moves,
 * no bus, no licence check (no dongle is fitted). Built by gcc into PellaRo.dll (PellaRo.targets).
 * Each member is written from its C# declaration in src/SYTARIX_ProCon.cs; the structs mirror
 * the C# ones field for field.
 */
#include <math.h>
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>

typedef enum {
    RET_OK = 0, RET_SYS = 2, RET_PARA = 16, RET_SDO_OV = 101,
    RET_READY = 201, RET_LIMIT_S = 203, RET_AXIS_INDEX = 204,
    RET_CONTI_DATA = 300, RET_CONTI_OV = 301, RET_CAM_MPOS = 303,
    RET_CRD_DEINIT = 401, RET_CRD_REPEAT = 402, RET_CRD_FULL = 404,
    RET_PITCH_REPEAT = 501, RET_QUENE_OV = 600,
} RetCode;

enum { MC_ERRER_OK = 0, MC_ERRER_LIMIT_SOFT = 4 };
enum { SYTARIX_DIRECTION_NEGATIVE = 2 };
enum { SYTARIX_CIA402_MODE_PP = 1, SYTARIX_CIA402_MODE_PV = 3, SYTARIX_CIA402_MODE_TQ = 4, SYTARIX_CIA402_MODE_HM = 6, SYTARIX_CIA402_MODE_CSP = 8 };
enum { COUPLING_NONE, COUPLING_GEAR, COUPLING_CAM };
enum { SYTARIX_OSCITEM_AXIS = 0 };
enum { SYTARIX_SAMPLE_CMD_VEL = 0, SYTARIX_SAMPLE_ACT_VEL = 1, SYTARIX_SAMPLE_CMD_POS = 2, SYTARIX_SAMPLE_ACT_POS = 3 };
enum { GROUP_LINE, GROUP_LINE_RELATIVE, GROUP_OUTPUT, GROUP_DELAY };
enum { SYTARIX_EBUS_REMOVE = 0x01, SYTARIX_EBUS_ENABLE = 0x02 };

#define AXIS_NUM 8
#define IO_SIZE 8
#define SLAVE_NUM 4
#define PDO_WORDS 256
#define SDO_NUM 16
#define OD_NUM 64
#define CONTI_NUM 64
#define CAM_ROWS 256
#define PITCH_NUM 1024
#define GROUP_NUM 4
#define GROUP_BUF 256
#define ELEM_D_NUM 10000
#define PCI_CHANNELS 4
#define CMP_NUM 64
#define OSC_ITEMS 8
#define OSC_DEPTH 10000
#define APP_NUM 8
#define APP_NAME 256
#define LOG_SIZE 65536

typedef struct {
    uint32_t config_axis_num, config_input_size, config_output_size;
    uint32_t dog_serial_number, dog_axis_num, dog_axis_used, dog_ecam_num, dog_ecam_used;
    uint32_t dog_vision_num, dog_vision_used, dog_plc_num, dog_plc_used, dog_hmi_num, dog_hmi_used;
    uint32_t dog_comm_num, dog_comm_used, dog_cad_num, dog_cad_used, dog_crd_num, dog_crd_used;
    uint32_t dog_ecslave_num, dog_ecslave_used, dog_dotNetRT_num, dog_dotNetRT_used;
    uint32_t dog_date_flag, dog_date_year, dog_date_month, dog_date_day, dog_err;
    uint32_t axis_advance, axis_advance_a, axis_advance_b, axis_advance_c, axis_advance_d;
    uint32_t nodeb_ena, nodec_ena, noded_ena;
} SYTARIX_SysConfig;

#pragma pack(push, 1)
typedef struct {
    uint32_t running;
    int32_t min_payload, max_payload, cur_payload, min_shift, max_shift, cur_shift;
    uint32_t config_num, enable_num, active_num, ecat_reset_phase, debug1, dog_status, debug2;
    uint32_t plc_reset_phase, debug3, lost_frames, lost_wkc, node_active, dc_cycle;
    uint64_t cpu_ticks;
} SYTARIX_BusInfo;
#pragma pack(pop)

#pragma pack(push, 1)
typedef struct {
    int32_t curve_type;
    uint32_t res0;
    double start_velocity, stop_velocity, max_velocity, max_acceleration, max_jerk;
    double stop_dec_emg, stop_dec_smooth, stop_dec_jerk, inp, follow, tq_inp;
    double inp1_fb, inp2_fb, inp3_fb, inp4_fb, inp5_fb, inp6_fb;
} SYTARIX_AxisProfile;

typedef struct {
    uint32_t HomeSwitch, LimitSwitchPos, LimitSwitchNeg, LimitSoftPos, LimitSoftNeg, PowerOn, IsHomed;
    uint32_t InVelocity, IsGroup, Active, Done, Warnning;
    int32_t AxisWarnID;
    uint32_t PlannerErrorID, ServoErrorID, Advance;
    double pitchValue;
    int32_t masterNode;
    uint32_t followMaster, fbInp1, fbInp2, fbInp3, fbInp4, fbInp5, fbInp6, cmdLoop, actLoop;
    double payload;
    uint32_t lockBusy, contiIdel, contiCurrent;
    int32_t phyType;
    uint32_t phyMain, phySub;
    double position_lag;
} SYTARIX_AxisStatus;

typedef struct {
    double masterPosition, slavePosition, velRate, accRate;
} SYTARIX_CamTable;

typedef struct {
    int32_t curve;
    uint32_t axisMaster, periodic, masterAbsolute, slaveAbsolute, res;
    double masterScaling, slaveScaling, masterOffset, slaveOffset, startDistance;
} SYTARIX_CamInConfig;

typedef struct {
    int32_t offsetDirection;
    uint32_t res;
    double backlashHigh, backlashLow, distanceHigh, distanceLow;
} SYTARIX_BacklashConfig;
#pragma pack(pop)

typedef struct {
    double positive, negative;
    uint32_t enable, res;
} SYTARIX_SoftLimitConfig;

typedef struct {
    int32_t mode;
    uint32_t res;
    double velHigh, velLow, acceleration, switchMove, probelMove, offset;
} SYTARIX_HomeConfig;

typedef struct {
    double position, velocity, acceleration, deceleration, jerk;
} SYTARIX_MoveAbsoluteConfig;

typedef struct {
    double distance, velocity, acceleration, deceleration, jerk;
} SYTARIX_MoveRelativeConfig;

typedef struct {
    int32_t direction;
    uint32_t res;
    double velocity, acceleration, deceleration, jerk;
} SYTARIX_MoveVelocityConfig;

typedef struct {
    int32_t mode, source;
    uint32_t axisMaster, res;
    double numerator, denominator, Acceleration, Deceleration, Jerk;
} SYTARIX_FollowAxis1Config;

typedef struct {
    uint32_t originIndex, count;
    double originPosition, pitchInterval, catchUpVel, catchUpAcc;
} SYTARIX_PitchError1DConfig;

typedef struct {
    double x, y, z;
} SYTARIX_POINT3;

typedef struct {
    double start_velocity, stop_velocity, max_velocity, stop_dec_emg, stop_dec_smooth, stop_dec_jerk;
    double overVel, overAcc, overJerk;
    double max_axis_velocity[32], max_axis_acceleration[32], max_axis_jerk[32];
} SYTARIX_GroupProfile;

typedef struct {
    int32_t System;
    uint32_t axisNum, axisIndex0, axisIndex1, axisIndex2, bufferDepth, res1, res2, res3, res4;
} SYTARIX_GroupConfig;

typedef struct {
    uint32_t Inited, Active, Done, Warnning;
    int32_t WarnID;
    uint32_t WarnM, BufferIdel, ioIdel;
    double Distance2D, Distance3D, Velocity2D, Velocity3D, VelocityFeed;
    int32_t nodeIndex;
    uint32_t movLine, outputLine, movMark, outputMark, cmdLoop, actLoop, plannType;
} SYTARIX_GroupStatus;

typedef struct {
    SYTARIX_POINT3 position;
    double velocity, acceleration, deceleration, jerk;
    int32_t bufferMode, transMode;
    SYTARIX_POINT3 transPara;
    uint32_t mark, res;
} SYTARIX_MoveLinearAbsoluteConfig;

typedef struct {
    SYTARIX_POINT3 distance;
    double velocity, acceleration, deceleration, jerk;
    int32_t bufferMode, transMode;
    SYTARIX_POINT3 transPara;
    uint32_t mark, res;
} SYTARIX_MoveLinearRelativeConfig;

typedef struct {
    SYTARIX_POINT3 endPoint;
    int32_t pathChoice, auxMode;
    SYTARIX_POINT3 auxPoint;
    double velocity, acceleration, deceleration, jerk;
    int32_t bufferMode, transMode;
    SYTARIX_POINT3 transPara;
    uint32_t mark, res;
} SYTARIX_MoveCircularAbsoluteConfig;

typedef struct {
    int32_t cmp_mode, out_mode;
    uint32_t byte_index, bit_offset, value, span, mark;
    int32_t cmp_src;
    double time_dist_rate;
    uint32_t ena_out2, byte_index2, bit_offset2, number;
    double time_dist_on, time_dist_off;
    uint32_t alter_unit, res0;
} SYTARIX_CrdDoConfig;

typedef struct {
    uint32_t delay_us, mark;
} SYTARIX_CrdDelayConfig;

typedef struct {
    double rotate_x, rotate_y, offset_x, offset_y, scale_x, scale_y, angle;
} SYTARIX_CrdTransMarkConfig;

#pragma pack(push, 1)
typedef struct {
    uint32_t type, hardware_ver, firmware_ver, dinput_num, doutput_num, axis_num, encode_num, compare_num, capture_num, res;
} SYTARIX_CardConfigPCI;

typedef struct {
    int32_t mode;
    uint32_t enable_2d, keep_time, number;
    int32_t spacing1, spacing2;
    uint32_t ena_bit0, ena_bit1, ena_bit2, ena_bit3;
} SYTARIX_CompareConfig;

typedef struct {
    int32_t value1, value2;
    uint32_t threshold, res, out_bit0, out_bit1, out_bit2, out_bit3;
} SYTARIX_CompareItemData;

typedef struct {
    uint32_t que_head, que_tail, hd_idel, hd_active, hd_finish, res;
} SYTARIX_CompareStatus;
#pragma pack(pop)

typedef struct {
    uint32_t enable;
    int32_t type, axis_info;
    uint32_t axis_index;
    int32_t crd_info;
    uint32_t crd_index, slave_index, main_index, sub_index, u_index, g_index, g_dword;
    uint32_t elem_type, elem_index, di_index_byte, di_index_bit, do_index_byte, do_index_bit;
    int32_t sys_info;
    uint32_t nIndex;
} SYTARIX_OscItem;

typedef struct {
    uint32_t depth, interval, unit, trig_ch;
    double trig_val;
    int32_t trig_mode;
    uint32_t trig_pos, trig_once, res0;
    SYTARIX_OscItem item[OSC_ITEMS];
} SYTARIX_OscConfig;

typedef struct {
    uint32_t trig_flag, trig_index, remain, finish, buff_size, res;
} SYTARIX_OscStatus;

typedef struct {
    int power, active, homed, warn, mode;
    double cmd_pos, cmd_vel;          /* moves are instant: the actual values are the command ones */
    SYTARIX_AxisProfile profile;
    uint32_t equiv_dist, equiv_pulse;
    SYTARIX_SoftLimitConfig soft;
    struct { int relative; double value; } conti[CONTI_NUM];
    int conti_num;
    int coupling;                  /* COUPLING_*: geared or cammed to master */
    uint32_t master;
    double numerator, denominator; /* gearing */
    SYTARIX_CamInConfig cam;
    SYTARIX_CamTable cam_table[CAM_ROWS];
    uint32_t cam_rows;
    double cam_master_start;
    SYTARIX_BacklashConfig backlash;
    SYTARIX_PitchError1DConfig pitch;
    double pitch_data[PITCH_NUM];
    int pitch1d, pitch2d;
} Axis;

typedef struct {
    int inited, mark_on;
    uint32_t axis_num, axes[3], depth, lines;
    SYTARIX_GroupProfile profile;
    SYTARIX_CrdTransMarkConfig mark;
    struct { int kind; double value[3]; uint32_t byte_index, bit_offset, out; } queue[GROUP_BUF];
    uint32_t queue_num;
} Group;

static struct {
    int connected;
    uint32_t log_level, runtime;      /* the bus runs while the runtime runs */
    int removed[SLAVE_NUM], enabled[SLAVE_NUM];
    uint16_t pdo[SLAVE_NUM][PDO_WORDS];
    struct { uint32_t slave, main, sub, val; } od[OD_NUM];
    int od_num;
    struct { int used; uint32_t val; } sdo[SDO_NUM];
    uint8_t dout[IO_SIZE], din[IO_SIZE];
    uint32_t dfilter[IO_SIZE];
    Axis axis[AXIS_NUM];
    Group group[GROUP_NUM];
    uint16_t elem_d[ELEM_D_NUM];
    struct {
        int32_t encoder;
        int started;
        SYTARIX_CompareConfig config;
        int32_t value1[CMP_NUM];
        uint32_t head, tail, finish;
    } pci[PCI_CHANNELS];
    SYTARIX_OscConfig osc;
    int osc_started;
    uint32_t osc_rows, osc_items;
    double osc_data[OSC_DEPTH * OSC_ITEMS];
    char apps[APP_NUM][APP_NAME];
    char log[LOG_SIZE];
    size_t log_len;
} ctl;

#define CONNECTED() do { if (!ctl.connected) return RET_SYS; } while (0)
#define AXIS_CHECK(i) do { CONNECTED(); if ((i) >= AXIS_NUM) return RET_AXIS_INDEX; } while (0)
#define PARA_CHECK(cond) do { CONNECTED(); if (!(cond)) return RET_PARA; } while (0)

/* One log line per accepted state-changing call. */
static void log_line(const char *fmt, ...)
{
    va_list ap;
    va_start(ap, fmt);
    int n = vsnprintf(ctl.log + ctl.log_len, LOG_SIZE - ctl.log_len, fmt, ap);
    va_end(ap);
    if (n > 0 && ctl.log_len + n + 1 < LOG_SIZE) {
        ctl.log_len += n;
        ctl.log[ctl.log_len++] = '\n';
    }
    ctl.log[ctl.log_len] = 0;
}

/* The SYTARIX_MC_ERRER Description text of the warnings that this stand-in raises. */
static const char *warn_text(int id)
{
    return id == MC_ERRER_LIMIT_SOFT ? "软限位" : "";
}

/* While the oscilloscope runs, each accepted motion command adds one row of its enabled items. */
static void osc_sample(void)
{
    if (!ctl.osc_started || ctl.osc_rows == ctl.osc.depth) return;
    double *row = ctl.osc_data + ctl.osc_rows++ * ctl.osc_items;
    for (int i = 0; i < OSC_ITEMS; ++i) {
        const SYTARIX_OscItem *item = &ctl.osc.item[i];
        if (!item->enable) continue;
        const Axis *a = &ctl.axis[item->axis_index];
        int position = item->axis_info == SYTARIX_SAMPLE_CMD_POS || item->axis_info == SYTARIX_SAMPLE_ACT_POS;
        *row++ = position ? a->cmd_pos : a->cmd_vel;
    }
}

static void copy_text(uint8_t *buff, uint32_t size, const char *text)
{
    if (size > 0) snprintf((char *)buff, size, "%s", text);
}

/* Connect */
RetCode SYTARIX_GetVersion(int32_t *version) { *version = 0x010000; return RET_OK; }

RetCode SYTARIX_LoadLib(void)
{
    memset(&ctl, 0, sizeof ctl);
    ctl.connected = 1;
    ctl.runtime = 1;
    for (int s = 0; s < SLAVE_NUM; ++s) ctl.enabled[s] = 1;
    for (int i = 0; i < AXIS_NUM; ++i) ctl.axis[i].mode = SYTARIX_CIA402_MODE_CSP;
    return RET_OK;
}

RetCode SYTARIX_UnloadLib(void) { CONNECTED(); ctl.connected = 0; return RET_OK; }

RetCode SYTARIX_SetAppTimeout(uint32_t tim) { return RET_OK; }

/* System information */
RetCode SYTARIX_GetSysConfig(SYTARIX_SysConfig *config)
{
    CONNECTED();
    memset(config, 0, sizeof *config);
    config->config_axis_num = AXIS_NUM;
    config->config_input_size = IO_SIZE;
    config->config_output_size = IO_SIZE;
    return RET_OK;
}

RetCode SYTARIX_GetAxisList(uint32_t *axisNum, uint32_t *axisList, uint32_t buffSize)
{
    CONNECTED();
    *axisNum = AXIS_NUM;
    for (uint32_t i = 0; i < AXIS_NUM && i < buffSize; ++i) axisList[i] = i;
    return RET_OK;
}

RetCode SYTARIX_GetAxisAlias(uint32_t axisIndex, uint8_t *name, uint32_t buffSize)
{
    AXIS_CHECK(axisIndex);
    char text[32];
    snprintf(text, sizeof text, "Axis%u", axisIndex);
    copy_text(name, buffSize, text);
    return RET_OK;
}

/* Warnings and log */
RetCode SYTARIX_SetLogLevel(uint32_t level) { CONNECTED(); ctl.log_level = level; log_line("log level %u", level); return RET_OK; }

RetCode SYTARIX_GetLogLevel(uint32_t *level) { CONNECTED(); *level = ctl.log_level; return RET_OK; }

RetCode SYTARIX_GetSysLog(uint8_t *buff, uint32_t buffSize) { CONNECTED(); copy_text(buff, buffSize, ctl.log); return RET_OK; }

RetCode SYTARIX_ClearSysLog(void) { CONNECTED(); ctl.log_len = 0; ctl.log[0] = 0; return RET_OK; }

RetCode SYTARIX_GetSysWarn(uint8_t *buff, uint32_t buffSize, uint32_t *num)
{
    CONNECTED();
    uint32_t used = 0;
    *num = 0;
    for (uint32_t i = 0; i < AXIS_NUM; ++i) {
        if (!ctl.axis[i].warn) continue;
        char entry[64];
        int n = snprintf(entry, sizeof entry, "axis %u: %s", i, warn_text(ctl.axis[i].warn));
        if (used + n + 1 > buffSize) break;
        memcpy(buff + used, entry, n + 1);
        used += n + 1;
        ++*num;
    }
    return RET_OK;
}

/* Runtime and bus */
RetCode SYTARIX_SetRuntimeStatus(uint32_t run_stop)
{
    CONNECTED();
    ctl.runtime = run_stop ? 1 : 0;
    log_line("runtime %s", run_stop ? "run" : "stop");
    return RET_OK;
}

RetCode SYTARIX_GetRuntimeStatus(uint32_t *status) { CONNECTED(); *status = ctl.runtime; return RET_OK; }

RetCode SYTARIX_WarmReset(void) { CONNECTED(); ctl.runtime = 1; log_line("warm reset"); return RET_OK; }

RetCode SYTARIX_GetBusInfo(SYTARIX_BusInfo *info)
{
    CONNECTED();
    memset(info, 0, sizeof *info);
    info->running = ctl.runtime;
    info->config_num = SLAVE_NUM;
    for (int s = 0; s < SLAVE_NUM; ++s) {
        if (ctl.removed[s]) continue;
        info->enable_num++;
        if (ctl.runtime && ctl.enabled[s]) info->active_num++;
    }
    return RET_OK;
}

RetCode SYTARIX_SetBusConfig(uint32_t slaveIndex, int item, int32_t value)
{
    PARA_CHECK(slaveIndex < SLAVE_NUM && (item == SYTARIX_EBUS_REMOVE || item == SYTARIX_EBUS_ENABLE));
    if (item == SYTARIX_EBUS_REMOVE) ctl.removed[slaveIndex] = value != 0;
    else ctl.enabled[slaveIndex] = value != 0;
    log_line("slave %u %s %d", slaveIndex, item == SYTARIX_EBUS_REMOVE ? "remove" : "enable", value);
    return RET_OK;
}

RetCode SYTARIX_GetBusConfig(uint32_t slaveIndex, int item, int32_t *value)
{
    PARA_CHECK(slaveIndex < SLAVE_NUM && (item == SYTARIX_EBUS_REMOVE || item == SYTARIX_EBUS_ENABLE));
    *value = item == SYTARIX_EBUS_REMOVE ? ctl.removed[slaveIndex] : ctl.enabled[slaveIndex];
    return RET_OK;
}

RetCode SYTARIX_GetBusAlias(uint32_t slaveIndex, uint8_t *name, uint32_t buffSize)
{
    PARA_CHECK(slaveIndex < SLAVE_NUM);
    char text[32];
    snprintf(text, sizeof text, "Slave%u", slaveIndex);
    copy_text(name, buffSize, text);
    return RET_OK;
}

/* Process data */
RetCode SYTARIX_WritePDO(uint32_t uIndex, uint32_t gIndex, const uint16_t *ptr, uint32_t len)
{
    PARA_CHECK(uIndex < SLAVE_NUM && gIndex <= PDO_WORDS && len <= PDO_WORDS - gIndex);
    memcpy(&ctl.pdo[uIndex][gIndex], ptr, len * sizeof *ptr);
    log_line("slave %u write pdo %u len %u", uIndex, gIndex, len);
    return RET_OK;
}

RetCode SYTARIX_ReadPDO(uint32_t uIndex, uint32_t gIndex, uint16_t *ptr, uint32_t len)
{
    PARA_CHECK(uIndex < SLAVE_NUM && gIndex <= PDO_WORDS && len <= PDO_WORDS - gIndex);
    memcpy(ptr, &ctl.pdo[uIndex][gIndex], len * sizeof *ptr);
    return RET_OK;
}

/* The object dictionary entry of a slave, made on first use; NULL when the dictionary is full. */
static uint32_t *od_entry(uint32_t slave, uint32_t mainIndex, uint32_t subIndex)
{
    for (int i = 0; i < ctl.od_num; ++i)
        if (ctl.od[i].slave == slave && ctl.od[i].main == mainIndex && ctl.od[i].sub == subIndex) return &ctl.od[i].val;
    if (ctl.od_num == OD_NUM) return NULL;
    ctl.od[ctl.od_num].slave = slave;
    ctl.od[ctl.od_num].main = mainIndex;
    ctl.od[ctl.od_num].sub = subIndex;
    return &ctl.od[ctl.od_num++].val;
}

/* SDO requests finish at once: the slot holds the value until ReadSDOStatus hands it on. */
static RetCode sdo_request(uint32_t uIndex, uint32_t mainIndex, uint32_t subIndex, uint32_t byteNum,
                           const uint32_t *write, uint32_t *sdoIndex)
{
    PARA_CHECK(uIndex < SLAVE_NUM && (byteNum == 1 || byteNum == 2 || byteNum == 4));
    uint32_t slot = 0;
    while (slot < SDO_NUM && ctl.sdo[slot].used) ++slot;
    uint32_t *val = od_entry(uIndex, mainIndex, subIndex);
    if (slot == SDO_NUM || !val) return RET_SDO_OV;
    if (write) {
        *val = byteNum == 4 ? *write : *write & ((1u << (8 * byteNum)) - 1);
        log_line("slave %u write sdo %04x:%02x %u", uIndex, mainIndex, subIndex, *val);
    }
    ctl.sdo[slot].used = 1;
    ctl.sdo[slot].val = *val;
    *sdoIndex = slot;
    return RET_OK;
}

RetCode SYTARIX_WriteSDOCmd(uint32_t uIndex, uint32_t mainIndex, uint32_t subIndex, uint32_t byteNum, uint32_t val, uint32_t *sdoIndex)
{
    return sdo_request(uIndex, mainIndex, subIndex, byteNum, &val, sdoIndex);
}

RetCode SYTARIX_ReadSDOCmd(uint32_t uIndex, uint32_t mainIndex, uint32_t subIndex, uint32_t byteNum, uint32_t *sdoIndex)
{
    return sdo_request(uIndex, mainIndex, subIndex, byteNum, NULL, sdoIndex);
}

RetCode SYTARIX_ReadSDOStatus(uint32_t sdoIndex, uint32_t *valid, uint32_t *val)
{
    PARA_CHECK(sdoIndex < SDO_NUM && ctl.sdo[sdoIndex].used);
    *valid = 1;
    *val = ctl.sdo[sdoIndex].val;
    ctl.sdo[sdoIndex].used = 0;
    return RET_OK;
}

RetCode SYTARIX_GetSDOIdel(uint32_t *num)
{
    CONNECTED();
    *num = 0;
    for (int i = 0; i < SDO_NUM; ++i) *num += !ctl.sdo[i].used;
    return RET_OK;
}

/* Digital I/O */
RetCode SYTARIX_WriteDigitalOutputBit(uint32_t byteIndex, uint32_t bitOffset, uint32_t value)
{
    PARA_CHECK(byteIndex < IO_SIZE && bitOffset < 8);
    ctl.dout[byteIndex] = value ? ctl.dout[byteIndex] | 1u << bitOffset : ctl.dout[byteIndex] & ~(1u << bitOffset);
    log_line("output %u.%u %u", byteIndex, bitOffset, value ? 1 : 0);
    return RET_OK;
}

RetCode SYTARIX_ReadDigitalOutputBit(uint32_t byteIndex, uint32_t bitOffset, uint32_t *value)
{
    PARA_CHECK(byteIndex < IO_SIZE && bitOffset < 8);
    *value = ctl.dout[byteIndex] >> bitOffset & 1;
    return RET_OK;
}

RetCode SYTARIX_WriteDigitalOutputByte(uint32_t byteIndex, uint8_t value)
{
    PARA_CHECK(byteIndex < IO_SIZE);
    ctl.dout[byteIndex] = value;
    log_line("output %u = 0x%02x", byteIndex, value);
    return RET_OK;
}

RetCode SYTARIX_ReadDigitalOutputByte(uint32_t byteIndex, uint8_t *value)
{
    PARA_CHECK(byteIndex < IO_SIZE);
    *value = ctl.dout[byteIndex];
    return RET_OK;
}

RetCode SYTARIX_WriteDigitalInputByte(uint32_t byteIndex, uint8_t value)
{
    PARA_CHECK(byteIndex < IO_SIZE);
    ctl.din[byteIndex] = value;
    log_line("input %u forced 0x%02x", byteIndex, value);
    return RET_OK;
}

RetCode SYTARIX_ReadDigitalInputBit(uint32_t byteIndex, uint32_t bitOffset, uint32_t *value)
{
    PARA_CHECK(byteIndex < IO_SIZE && bitOffset < 8);
    *value = ctl.din[byteIndex] >> bitOffset & 1;
    return RET_OK;
}

RetCode SYTARIX_ReadDigitalInputByte(uint32_t byteIndex, uint8_t *value)
{
    PARA_CHECK(byteIndex < IO_SIZE);
    *value = ctl.din[byteIndex];
    return RET_OK;
}

RetCode SYTARIX_WriteDigitalInputFilter(uint32_t byteIndex, uint32_t filter)
{
    PARA_CHECK(byteIndex < IO_SIZE);
    ctl.dfilter[byteIndex] = filter;
    log_line("input %u filter %u", byteIndex, filter);
    return RET_OK;
}

RetCode SYTARIX_ReadDigitalInputFilter(uint32_t byteIndex, uint32_t *filter)
{
    PARA_CHECK(byteIndex < IO_SIZE);
    *filter = ctl.dfilter[byteIndex];
    return RET_OK;
}

/* Axis parameters */
RetCode SYTARIX_SetAxisProfile(uint32_t axisIndex, SYTARIX_AxisProfile config)
{
    AXIS_CHECK(axisIndex);
    ctl.axis[axisIndex].profile = config;
    log_line("axis %u profile max velocity %.3f", axisIndex, config.max_velocity);
    return RET_OK;
}

RetCode SYTARIX_GetAxisProfile(uint32_t axisIndex, SYTARIX_AxisProfile *config)
{
    AXIS_CHECK(axisIndex);
    *config = ctl.axis[axisIndex].profile;
    return RET_OK;
}

RetCode SYTARIX_SetCommandEquiv(uint32_t axisIndex, uint32_t dist, uint32_t pulse)
{
    AXIS_CHECK(axisIndex);
    if (dist == 0 || pulse == 0) return RET_PARA;
    ctl.axis[axisIndex].equiv_dist = dist;
    ctl.axis[axisIndex].equiv_pulse = pulse;
    log_line("axis %u command equiv %u/%u", axisIndex, dist, pulse);
    return RET_OK;
}

RetCode SYTARIX_GetCommandEquiv(uint32_t axisIndex, uint32_t *dist, uint32_t *pulse)
{
    AXIS_CHECK(axisIndex);
    *dist = ctl.axis[axisIndex].equiv_dist;
    *pulse = ctl.axis[axisIndex].equiv_pulse;
    return RET_OK;
}

RetCode SYTARIX_SetSoftLimitEx(uint32_t axisIndex, SYTARIX_SoftLimitConfig config)
{
    AXIS_CHECK(axisIndex);
    ctl.axis[axisIndex].soft = config;
    log_line("axis %u soft limit %.3f %.3f enable %u", axisIndex, config.positive, config.negative, config.enable);
    return RET_OK;
}

RetCode SYTARIX_GetSoftLimitEx(uint32_t axisIndex, SYTARIX_SoftLimitConfig *config)
{
    AXIS_CHECK(axisIndex);
    *config = ctl.axis[axisIndex].soft;
    return RET_OK;
}

RetCode SYTARIX_SetSoftLimit(uint32_t axisIndex, double limit_p, double limit_n)
{
    SYTARIX_SoftLimitConfig config = { limit_p, limit_n, 1, 0 };
    return SYTARIX_SetSoftLimitEx(axisIndex, config);
}

RetCode SYTARIX_GetSoftLimit(uint32_t axisIndex, double *limit_p, double *limit_n)
{
    AXIS_CHECK(axisIndex);
    *limit_p = ctl.axis[axisIndex].soft.positive;
    *limit_n = ctl.axis[axisIndex].soft.negative;
    return RET_OK;
}

RetCode SYTARIX_SetAxisMode(uint32_t axisIndex, int32_t mode)
{
    AXIS_CHECK(axisIndex);
    if (mode != SYTARIX_CIA402_MODE_PP && mode != SYTARIX_CIA402_MODE_PV && mode != SYTARIX_CIA402_MODE_TQ &&
        mode != SYTARIX_CIA402_MODE_HM && mode != SYTARIX_CIA402_MODE_CSP) return RET_PARA;
    ctl.axis[axisIndex].mode = mode;
    log_line("axis %u mode %d", axisIndex, mode);
    return RET_OK;
}

RetCode SYTARIX_GetAxisMode(uint32_t axisIndex, int32_t *mode)
{
    AXIS_CHECK(axisIndex);
    *mode = ctl.axis[axisIndex].mode;
    return RET_OK;
}

/* Axis power, status, stop */
RetCode SYTARIX_PowerOn(uint32_t axisIndex)
{
    AXIS_CHECK(axisIndex);
    ctl.axis[axisIndex].power = 1;
    log_line("axis %u power on", axisIndex);
    return RET_OK;
}

/* Ends a velocity move, gearing and cam of an axis. */
static void halt(Axis *a)
{
    a->active = 0;
    a->cmd_vel = 0;
    a->coupling = COUPLING_NONE;
}

RetCode SYTARIX_PowerOff(uint32_t axisIndex)
{
    AXIS_CHECK(axisIndex);
    ctl.axis[axisIndex].power = 0;
    halt(&ctl.axis[axisIndex]);
    log_line("axis %u power off", axisIndex);
    return RET_OK;
}

RetCode SYTARIX_StopAxis(uint32_t axisIndex, uint32_t emg)
{
    AXIS_CHECK(axisIndex);
    halt(&ctl.axis[axisIndex]);
    osc_sample();
    log_line("axis %u stop%s", axisIndex, emg ? " emergency" : "");
    return RET_OK;
}

RetCode SYTARIX_ClearAxisWarn(uint32_t axisIndex)
{
    AXIS_CHECK(axisIndex);
    ctl.axis[axisIndex].warn = MC_ERRER_OK;
    log_line("axis %u clear warning", axisIndex);
    return RET_OK;
}

RetCode SYTARIX_SetPosition(uint32_t axisIndex, double position)
{
    AXIS_CHECK(axisIndex);
    ctl.axis[axisIndex].cmd_pos = position;
    log_line("axis %u set position %.3f", axisIndex, position);
    return RET_OK;
}

/* The 1D pitch table interpolated at position, held at its ends. */
static double pitch_value(const Axis *a, double position)
{
    const SYTARIX_PitchError1DConfig *p = &a->pitch;
    double x = (position - p->originPosition) / p->pitchInterval + p->originIndex;
    if (x <= 0) return a->pitch_data[0];
    if (x >= p->count - 1) return a->pitch_data[p->count - 1];
    uint32_t i = (uint32_t)x;
    return a->pitch_data[i] + (x - i) * (a->pitch_data[i + 1] - a->pitch_data[i]);
}

RetCode SYTARIX_ReadAxisInfo(uint32_t axisIndex, SYTARIX_AxisStatus *info)
{
    AXIS_CHECK(axisIndex);
    const Axis *a = &ctl.axis[axisIndex];
    memset(info, 0, sizeof *info);
    info->PowerOn = a->power;
    info->IsHomed = a->homed;
    info->Active = a->active;
    info->Done = !a->active;
    info->Warnning = a->warn != MC_ERRER_OK;
    info->AxisWarnID = a->warn;
    info->pitchValue = a->pitch1d ? pitch_value(a, a->cmd_pos) : 0;
    return RET_OK;
}

RetCode SYTARIX_ReadCommandPosition(uint32_t axisIndex, double *position)
{
    AXIS_CHECK(axisIndex);
    *position = ctl.axis[axisIndex].cmd_pos;
    return RET_OK;
}

RetCode SYTARIX_ReadActualPosition(uint32_t axisIndex, double *position)
{
    return SYTARIX_ReadCommandPosition(axisIndex, position);
}

RetCode SYTARIX_ReadCommandVelocity(uint32_t axisIndex, double *velocity)
{
    AXIS_CHECK(axisIndex);
    *velocity = ctl.axis[axisIndex].cmd_vel;
    return RET_OK;
}

RetCode SYTARIX_ReadActualVelocity(uint32_t axisIndex, double *velocity)
{
    return SYTARIX_ReadCommandVelocity(axisIndex, velocity);
}

/* Homing */
RetCode SYTARIX_StartHome(uint32_t axisIndex, SYTARIX_HomeConfig config)
{
    AXIS_CHECK(axisIndex);
    Axis *a = &ctl.axis[axisIndex];
    if (!a->power) return RET_READY;
    a->cmd_pos = config.offset;
    a->homed = 1;
    osc_sample();
    log_line("axis %u home mode %d", axisIndex, config.mode);
    return RET_OK;
}

RetCode SYTARIX_ClearAxisHome(uint32_t axisIndex)
{
    AXIS_CHECK(axisIndex);
    ctl.axis[axisIndex].homed = 0;
    log_line("axis %u clear home", axisIndex);
    return RET_OK;
}

/* Single-axis moves */

/* The slave position of a cam at master travel, linear between the table's rows, held at its ends. */
static double cam_position(const Axis *s, double travel)
{
    const SYTARIX_CamTable *t = s->cam_table;
    double x = travel / s->cam.masterScaling;
    uint32_t i = 1;
    if (x <= t[0].masterPosition) return s->cam.slaveScaling * t[0].slavePosition;
    while (i < s->cam_rows && t[i].masterPosition < x) ++i;
    if (i == s->cam_rows) return s->cam.slaveScaling * t[i - 1].slavePosition;
    double rate = (x - t[i - 1].masterPosition) / (t[i].masterPosition - t[i - 1].masterPosition);
    return s->cam.slaveScaling * (t[i - 1].slavePosition + rate * (t[i].slavePosition - t[i - 1].slavePosition));
}

/* Moves an axis to position at once, and with it the axes geared or cammed to it. */
static void move_axis(uint32_t axisIndex, double position, int depth)
{
    double delta = position - ctl.axis[axisIndex].cmd_pos;
    ctl.axis[axisIndex].cmd_pos = position;
    for (uint32_t i = 0; i < AXIS_NUM && depth < AXIS_NUM; ++i) {
        Axis *s = &ctl.axis[i];
        if (s->master != axisIndex || s->coupling == COUPLING_NONE) continue;
        double travel = position - s->cam_master_start;
        move_axis(i, s->coupling == COUPLING_GEAR ? s->cmd_pos + delta * s->numerator / s->denominator
                                                   : cam_position(s, travel), depth + 1);
    }
}

/* A move of an axis to target: refused when not powered or past an enabled soft limit (the axis warns). */
static RetCode move(uint32_t axisIndex, double target, const char *kind, double value)
{
    AXIS_CHECK(axisIndex);
    Axis *a = &ctl.axis[axisIndex];
    if (!a->power) return RET_READY;
    if (a->soft.enable && (target > a->soft.positive || target < a->soft.negative)) {
        a->warn = MC_ERRER_LIMIT_SOFT;
        return RET_LIMIT_S;
    }
    a->active = 0;
    a->cmd_vel = 0;
    move_axis(axisIndex, target, 0);
    osc_sample();
    log_line("axis %u move %s %.3f", axisIndex, kind, value);
    return RET_OK;
}

RetCode SYTARIX_MoveAbsolute(uint32_t axisIndex, SYTARIX_MoveAbsoluteConfig config)
{
    return move(axisIndex, config.position, "absolute", config.position);
}

RetCode SYTARIX_MoveRelative(uint32_t axisIndex, SYTARIX_MoveRelativeConfig config)
{
    AXIS_CHECK(axisIndex);
    return move(axisIndex, ctl.axis[axisIndex].cmd_pos + config.distance, "relative", config.distance);
}

RetCode SYTARIX_MoveVelocity(uint32_t axisIndex, SYTARIX_MoveVelocityConfig config)
{
    AXIS_CHECK(axisIndex);
    Axis *a = &ctl.axis[axisIndex];
    if (!a->power) return RET_READY;
    a->active = 1;
    a->cmd_vel = config.direction == SYTARIX_DIRECTION_NEGATIVE ? -config.velocity : config.velocity;
    osc_sample();
    log_line("axis %u move velocity %.3f", axisIndex, a->cmd_vel);
    return RET_OK;
}

/* Buffered single-axis moves */
static RetCode queue(uint32_t axisIndex, int relative, double value)
{
    AXIS_CHECK(axisIndex);
    Axis *a = &ctl.axis[axisIndex];
    if (a->conti_num == CONTI_NUM) return RET_CONTI_OV;
    a->conti[a->conti_num].relative = relative;
    a->conti[a->conti_num++].value = value;
    log_line("axis %u queue %s %.3f", axisIndex, relative ? "relative" : "absolute", value);
    return RET_OK;
}

RetCode SYTARIX_MoveContinuesAbsolute(uint32_t axisIndex, SYTARIX_MoveAbsoluteConfig config, int32_t buffMode)
{
    return queue(axisIndex, 0, config.position);
}

RetCode SYTARIX_MoveContinuesRelative(uint32_t axisIndex, SYTARIX_MoveRelativeConfig config, int32_t buffMode)
{
    return queue(axisIndex, 1, config.distance);
}

RetCode SYTARIX_MoveContinuesStart(uint32_t axisIndex)
{
    AXIS_CHECK(axisIndex);
    Axis *a = &ctl.axis[axisIndex];
    if (a->conti_num == 0) return RET_CONTI_DATA;
    RetCode ret = RET_OK;
    for (int i = 0; i < a->conti_num && ret == RET_OK; ++i) {
        double value = a->conti[i].value;
        ret = a->conti[i].relative ? move(axisIndex, a->cmd_pos + value, "relative", value)
                                   : move(axisIndex, value, "absolute", value);
    }
    a->conti_num = 0;
    return ret;
}

/* Gearing and cam */
RetCode SYTARIX_FollowAxis1(uint32_t axisIndex, SYTARIX_FollowAxis1Config config)
{
    AXIS_CHECK(axisIndex);
    if (config.axisMaster >= AXIS_NUM) return RET_AXIS_INDEX;
    Axis *a = &ctl.axis[axisIndex];
    if (config.axisMaster == axisIndex || config.denominator == 0) return RET_PARA;
    if (!a->power) return RET_READY;
    a->coupling = COUPLING_GEAR;
    a->master = config.axisMaster;
    a->numerator = config.numerator;
    a->denominator = config.denominator;
    log_line("axis %u follow axis %u %.3f/%.3f", axisIndex, config.axisMaster, config.numerator, config.denominator);
    return RET_OK;
}

RetCode SYTARIX_SetCamInConfig(uint32_t axisIndex, SYTARIX_CamInConfig config)
{
    AXIS_CHECK(axisIndex);
    if (config.axisMaster >= AXIS_NUM) return RET_AXIS_INDEX;
    if (config.axisMaster == axisIndex || config.masterScaling == 0) return RET_PARA;
    ctl.axis[axisIndex].cam = config;
    log_line("axis %u cam master axis %u", axisIndex, config.axisMaster);
    return RET_OK;
}

RetCode SYTARIX_WriteCamTable(uint32_t axisIndex, uint32_t rowSize, const SYTARIX_CamTable *data)
{
    AXIS_CHECK(axisIndex);
    if (rowSize == 0 || rowSize > CAM_ROWS) return RET_PARA;
    for (uint32_t i = 1; i < rowSize; ++i)
        if (data[i].masterPosition <= data[i - 1].masterPosition) return RET_CAM_MPOS;
    memcpy(ctl.axis[axisIndex].cam_table, data, rowSize * sizeof *data);
    ctl.axis[axisIndex].cam_rows = rowSize;
    log_line("axis %u cam table %u rows", axisIndex, rowSize);
    return RET_OK;
}

RetCode SYTARIX_ReadCamTable(uint32_t axisIndex, uint32_t rowIndex, SYTARIX_CamTable *data)
{
    AXIS_CHECK(axisIndex);
    if (rowIndex >= ctl.axis[axisIndex].cam_rows) return RET_PARA;
    *data = ctl.axis[axisIndex].cam_table[rowIndex];
    return RET_OK;
}

RetCode SYTARIX_StartCamIn(uint32_t axisIndex)
{
    AXIS_CHECK(axisIndex);
    Axis *a = &ctl.axis[axisIndex];
    if (a->cam_rows == 0 || a->cam.masterScaling == 0) return RET_PARA;
    if (!a->power) return RET_READY;
    a->coupling = COUPLING_CAM;
    a->master = a->cam.axisMaster;
    a->cam_master_start = ctl.axis[a->master].cmd_pos;
    move_axis(axisIndex, cam_position(a, 0), 0);
    log_line("axis %u cam in", axisIndex);
    return RET_OK;
}

/* Compensation */
RetCode SYTARIX_SetBacklashConfig(uint32_t axisIndex, SYTARIX_BacklashConfig config)
{
    AXIS_CHECK(axisIndex);
    ctl.axis[axisIndex].backlash = config;
    log_line("axis %u backlash %.3f %.3f", axisIndex, config.backlashHigh, config.backlashLow);
    return RET_OK;
}

RetCode SYTARIX_GetBacklashConfig(uint32_t axisIndex, SYTARIX_BacklashConfig *config)
{
    AXIS_CHECK(axisIndex);
    *config = ctl.axis[axisIndex].backlash;
    return RET_OK;
}

RetCode SYTARIX_SetPitchError1DConfig(uint32_t axisIndex, SYTARIX_PitchError1DConfig config)
{
    AXIS_CHECK(axisIndex);
    if (config.count == 0 || config.count > PITCH_NUM || config.pitchInterval <= 0) return RET_PARA;
    ctl.axis[axisIndex].pitch = config;
    log_line("axis %u pitch 1d %u points", axisIndex, config.count);
    return RET_OK;
}

RetCode SYTARIX_GetPitchError1DConfig(uint32_t axisIndex, SYTARIX_PitchError1DConfig *config)
{
    AXIS_CHECK(axisIndex);
    *config = ctl.axis[axisIndex].pitch;
    return RET_OK;
}

RetCode SYTARIX_SetPitchError1DData(uint32_t axisIndex, uint32_t num, const double *data)
{
    AXIS_CHECK(axisIndex);
    if (num > PITCH_NUM) return RET_PARA;
    memcpy(ctl.axis[axisIndex].pitch_data, data, num * sizeof *data);
    log_line("axis %u pitch 1d data %u", axisIndex, num);
    return RET_OK;
}

RetCode SYTARIX_GetPitchError1DData(uint32_t axisIndex, uint32_t buffSize, double *data)
{
    AXIS_CHECK(axisIndex);
    uint32_t count = ctl.axis[axisIndex].pitch.count;
    memcpy(data, ctl.axis[axisIndex].pitch_data, (buffSize < count ? buffSize : count) * sizeof *data);
    return RET_OK;
}

RetCode SYTARIX_EnablePitchError1D(uint32_t axisIndex)
{
    AXIS_CHECK(axisIndex);
    Axis *a = &ctl.axis[axisIndex];
    if (a->pitch.count == 0) return RET_PARA;
    if (a->pitch2d) return RET_PITCH_REPEAT;
    a->pitch1d = 1;
    log_line("axis %u pitch 1d on", axisIndex);
    return RET_OK;
}

RetCode SYTARIX_DisablePitchError1D(uint32_t axisIndex)
{
    AXIS_CHECK(axisIndex);
    ctl.axis[axisIndex].pitch1d = 0;
    log_line("axis %u pitch 1d off", axisIndex);
    return RET_OK;
}

RetCode SYTARIX_EnablePitchError2D(uint32_t axisIndex)
{
    AXIS_CHECK(axisIndex);
    if (ctl.axis[axisIndex].pitch1d) return RET_PITCH_REPEAT;
    ctl.axis[axisIndex].pitch2d = 1;
    log_line("axis %u pitch 2d on", axisIndex);
    return RET_OK;
}

/* Coordinated motion */
#define GROUP_CHECK(i) PARA_CHECK((i) < GROUP_NUM)
#define GROUP_INITED(i) do { GROUP_CHECK(i); if (!ctl.group[i].inited) return RET_CRD_DEINIT; } while (0)

RetCode SYTARIX_SetGroupProfile(uint32_t groupIndex, SYTARIX_GroupProfile config)
{
    GROUP_CHECK(groupIndex);
    ctl.group[groupIndex].profile = config;
    log_line("group %u profile max velocity %.3f", groupIndex, config.max_velocity);
    return RET_OK;
}

RetCode SYTARIX_GetGroupProfile(uint32_t groupIndex, SYTARIX_GroupProfile *config)
{
    GROUP_CHECK(groupIndex);
    *config = ctl.group[groupIndex].profile;
    return RET_OK;
}

RetCode SYTARIX_InitGroup(uint32_t groupIndex, SYTARIX_GroupConfig config)
{
    GROUP_CHECK(groupIndex);
    uint32_t axes[3] = { config.axisIndex0, config.axisIndex1, config.axisIndex2 };
    if (config.axisNum != 2 && config.axisNum != 3) return RET_PARA;
    for (uint32_t i = 0; i < config.axisNum; ++i) {
        if (axes[i] >= AXIS_NUM) return RET_AXIS_INDEX;
        for (uint32_t j = 0; j < i; ++j)
            if (axes[j] == axes[i]) return RET_CRD_REPEAT;
    }
    Group *g = &ctl.group[groupIndex];
    g->inited = 1;
    g->mark_on = 0;
    g->axis_num = config.axisNum;
    memcpy(g->axes, axes, sizeof axes);
    g->depth = config.bufferDepth > 0 && config.bufferDepth < GROUP_BUF ? config.bufferDepth : GROUP_BUF;
    g->lines = g->queue_num = 0;
    log_line("group %u init %u axes", groupIndex, config.axisNum);
    return RET_OK;
}

RetCode SYTARIX_DeInitGroup(uint32_t groupIndex)
{
    GROUP_CHECK(groupIndex);
    ctl.group[groupIndex].inited = 0;
    log_line("group %u deinit", groupIndex);
    return RET_OK;
}

/* Queues one item of an initialised group. */
static RetCode group_queue(uint32_t groupIndex, int kind, const SYTARIX_POINT3 *point, uint32_t byte_index, uint32_t bit_offset, uint32_t out)
{
    GROUP_INITED(groupIndex);
    Group *g = &ctl.group[groupIndex];
    if (g->queue_num == g->depth) return RET_CRD_FULL;
    double value[3] = { point ? point->x : 0, point ? point->y : 0, point ? point->z : 0 };
    memcpy(g->queue[g->queue_num].value, value, sizeof value);
    g->queue[g->queue_num].kind = kind;
    g->queue[g->queue_num].byte_index = byte_index;
    g->queue[g->queue_num].bit_offset = bit_offset;
    g->queue[g->queue_num++].out = out;
    log_line("group %u queue %s %.3f %.3f %.3f", groupIndex, kind == GROUP_OUTPUT ? "output" : kind == GROUP_DELAY ? "delay" : "move",
             value[0], value[1], value[2]);
    return RET_OK;
}

/* The drawing point mapped to the machine: d = (p - rotate) x scale, result = rotate + offset + R(angle) d. */
static void trans_mark_a(const SYTARIX_CrdTransMarkConfig *config, const double *point, double *result)
{
    double dx = (point[0] - config->rotate_x) * config->scale_x, dy = (point[1] - config->rotate_y) * config->scale_y;
    result[0] = config->rotate_x + config->offset_x + cos(config->angle) * dx - sin(config->angle) * dy;
    result[1] = config->rotate_y + config->offset_y + sin(config->angle) * dx + cos(config->angle) * dy;
}

RetCode SYTARIX_MoveLinearAbsolute(uint32_t groupIndex, SYTARIX_MoveLinearAbsoluteConfig config)
{
    GROUP_INITED(groupIndex);
    SYTARIX_POINT3 target = config.position;
    if (ctl.group[groupIndex].mark_on) trans_mark_a(&ctl.group[groupIndex].mark, &config.position.x, &target.x);
    return group_queue(groupIndex, GROUP_LINE, &target, 0, 0, 0);
}

RetCode SYTARIX_MoveLinearRelative(uint32_t groupIndex, SYTARIX_MoveLinearRelativeConfig config)
{
    return group_queue(groupIndex, GROUP_LINE_RELATIVE, &config.distance, 0, 0, 0);
}

RetCode SYTARIX_MoveCircularAbsolute(uint32_t groupIndex, SYTARIX_MoveCircularAbsoluteConfig config)
{
    return group_queue(groupIndex, GROUP_LINE, &config.endPoint, 0, 0, 0);
}

RetCode SYTARIX_GroupDigitalOutput(uint32_t groupIndex, SYTARIX_CrdDoConfig config)
{
    PARA_CHECK(config.byte_index < IO_SIZE && config.bit_offset < 8);
    return group_queue(groupIndex, GROUP_OUTPUT, NULL, config.byte_index, config.bit_offset, config.value);
}

RetCode SYTARIX_GroupDelay(uint32_t groupIndex, SYTARIX_CrdDelayConfig config)
{
    return group_queue(groupIndex, GROUP_DELAY, NULL, 0, 0, config.delay_us);
}

RetCode SYTARIX_StartGroup(uint32_t groupIndex)
{
    GROUP_INITED(groupIndex);
    Group *g = &ctl.group[groupIndex];
    for (uint32_t q = 0; q < g->queue_num; ++q) {
        if (g->queue[q].kind == GROUP_OUTPUT) {
            SYTARIX_WriteDigitalOutputBit(g->queue[q].byte_index, g->queue[q].bit_offset, g->queue[q].out);
        } else if (g->queue[q].kind != GROUP_DELAY) {
            for (uint32_t i = 0; i < g->axis_num; ++i) {
                double value = g->queue[q].value[i];
                move_axis(g->axes[i], g->queue[q].kind == GROUP_LINE ? value : ctl.axis[g->axes[i]].cmd_pos + value, 0);
            }
            g->lines++;
            osc_sample();
        }
    }
    log_line("group %u start %u items", groupIndex, g->queue_num);
    g->queue_num = 0;
    return RET_OK;
}

RetCode SYTARIX_GetGroupStatus(uint32_t groupIndex, SYTARIX_GroupStatus *status)
{
    GROUP_CHECK(groupIndex);
    const Group *g = &ctl.group[groupIndex];
    memset(status, 0, sizeof *status);
    status->Inited = g->inited;
    status->Done = g->inited && g->queue_num == 0;
    status->movLine = g->lines;
    status->BufferIdel = g->inited ? g->depth - g->queue_num : 0;
    return RET_OK;
}

RetCode SYTARIX_GroupTransMarkOn(uint32_t groupIndex, SYTARIX_CrdTransMarkConfig config)
{
    GROUP_INITED(groupIndex);
    ctl.group[groupIndex].mark = config;
    ctl.group[groupIndex].mark_on = 1;
    log_line("group %u trans mark on", groupIndex);
    return RET_OK;
}

RetCode SYTARIX_GroupTransMarkOff(uint32_t groupIndex)
{
    GROUP_INITED(groupIndex);
    ctl.group[groupIndex].mark_on = 0;
    log_line("group %u trans mark off", groupIndex);
    return RET_OK;
}

/* PLC elements */
RetCode SYTARIX_ElemWriteD(uint32_t index, uint32_t num, const uint16_t *data)
{
    PARA_CHECK(index < ELEM_D_NUM && num <= ELEM_D_NUM - index);
    memcpy(&ctl.elem_d[index], data, num * sizeof *data);
    log_line("write D%u %u words", index, num);
    return RET_OK;
}

RetCode SYTARIX_ElemReadD(uint32_t index, uint32_t num, uint16_t *data)
{
    PARA_CHECK(index < ELEM_D_NUM && num <= ELEM_D_NUM - index);
    memcpy(data, &ctl.elem_d[index], num * sizeof *data);
    return RET_OK;
}

/* A 32-bit value as two words, low word first. */
static void to_words(uint32_t bits, uint16_t *word)
{
    word[0] = (uint16_t)bits;
    word[1] = (uint16_t)(bits >> 16);
}

static uint32_t from_words(const uint16_t *word)
{
    return word[0] | (uint32_t)word[1] << 16;
}

RetCode SYTARIX_FloatToWord(float fv, uint16_t *word)
{
    uint32_t bits;
    memcpy(&bits, &fv, sizeof bits);
    to_words(bits, word);
    return RET_OK;
}

RetCode SYTARIX_WordToFloat(const uint16_t *word, float *fv)
{
    uint32_t bits = from_words(word);
    memcpy(fv, &bits, sizeof bits);
    return RET_OK;
}

RetCode SYTARIX_IntToWord(int32_t iv, uint16_t *word) { to_words((uint32_t)iv, word); return RET_OK; }

RetCode SYTARIX_WordToInt(const uint16_t *word, int32_t *iv) { *iv = (int32_t)from_words(word); return RET_OK; }

/* Local pulse card: card 0 with PCI_CHANNELS channels */
#define PCI_CHECK(card, channel) PARA_CHECK((card) == 0 && (channel) < PCI_CHANNELS)

RetCode SYTARIX_GetCardNumPCI(uint32_t *num) { CONNECTED(); *num = 1; return RET_OK; }

RetCode SYTARIX_GetCardConfigPCI(uint32_t cardIndex, SYTARIX_CardConfigPCI *config)
{
    PARA_CHECK(cardIndex == 0);
    memset(config, 0, sizeof *config);
    config->axis_num = config->encode_num = config->compare_num = config->capture_num = PCI_CHANNELS;
    return RET_OK;
}

/* The started compare of a channel finishes its queued values, in order, that the encoder reaches. */
RetCode SYTARIX_SetEncoderValuePCI(uint32_t cardIndex, uint32_t channel, int32_t value)
{
    PCI_CHECK(cardIndex, channel);
    int32_t low = ctl.pci[channel].encoder < value ? ctl.pci[channel].encoder : value;
    int32_t high = ctl.pci[channel].encoder < value ? value : ctl.pci[channel].encoder;
    ctl.pci[channel].encoder = value;
    while (ctl.pci[channel].started && ctl.pci[channel].head != ctl.pci[channel].tail) {
        int32_t target = ctl.pci[channel].value1[ctl.pci[channel].head % CMP_NUM];
        if (target < low || target > high) break;
        ctl.pci[channel].head++;
        ctl.pci[channel].finish++;
    }
    log_line("card %u encoder %u = %d", cardIndex, channel, value);
    return RET_OK;
}

RetCode SYTARIX_GetEncoderValuePCI(uint32_t cardIndex, uint32_t channel, int32_t *value)
{
    PCI_CHECK(cardIndex, channel);
    *value = ctl.pci[channel].encoder;
    return RET_OK;
}

RetCode SYTARIX_SetCompareConfigPCI(uint32_t cardIndex, uint32_t channel, SYTARIX_CompareConfig config)
{
    PCI_CHECK(cardIndex, channel);
    ctl.pci[channel].config = config;
    log_line("card %u compare %u mode %d", cardIndex, channel, config.mode);
    return RET_OK;
}

RetCode SYTARIX_GetCompareConfigPCI(uint32_t cardIndex, uint32_t channel, SYTARIX_CompareConfig *config)
{
    PCI_CHECK(cardIndex, channel);
    *config = ctl.pci[channel].config;
    return RET_OK;
}

RetCode SYTARIX_SetCompareValuePCI(uint32_t cardIndex, uint32_t channel, SYTARIX_CompareItemData itemdata)
{
    PCI_CHECK(cardIndex, channel);
    if (ctl.pci[channel].tail - ctl.pci[channel].head == CMP_NUM) return RET_QUENE_OV;
    ctl.pci[channel].value1[ctl.pci[channel].tail++ % CMP_NUM] = itemdata.value1;
    log_line("card %u compare %u value %d", cardIndex, channel, itemdata.value1);
    return RET_OK;
}

RetCode SYTARIX_StartComparePCI(uint32_t cardIndex, uint32_t channel)
{
    PCI_CHECK(cardIndex, channel);
    ctl.pci[channel].started = 1;
    log_line("card %u compare %u start", cardIndex, channel);
    return RET_OK;
}

RetCode SYTARIX_GetCompareStatusPCI(uint32_t cardIndex, uint32_t channel, SYTARIX_CompareStatus *status)
{
    PCI_CHECK(cardIndex, channel);
    memset(status, 0, sizeof *status);
    status->que_head = ctl.pci[channel].head % CMP_NUM;
    status->que_tail = ctl.pci[channel].tail % CMP_NUM;
    status->hd_active = ctl.pci[channel].tail - ctl.pci[channel].head;
    status->hd_idel = CMP_NUM - status->hd_active;
    status->hd_finish = ctl.pci[channel].finish;
    return RET_OK;
}

/* Oscilloscope: items of axis command/actual position or velocity */
RetCode SYTARIX_SetOscConfig(SYTARIX_OscConfig config)
{
    CONNECTED();
    uint32_t items = 0;
    for (int i = 0; i < OSC_ITEMS; ++i) {
        const SYTARIX_OscItem *item = &config.item[i];
        if (!item->enable) continue;
        if (item->type != SYTARIX_OSCITEM_AXIS || item->axis_info < SYTARIX_SAMPLE_CMD_VEL ||
            item->axis_info > SYTARIX_SAMPLE_ACT_POS || item->axis_index >= AXIS_NUM) return RET_PARA;
        ++items;
    }
    if (config.depth == 0 || config.depth > OSC_DEPTH) return RET_PARA;
    ctl.osc = config;
    ctl.osc_items = items;
    ctl.osc_started = 0;
    ctl.osc_rows = 0;
    log_line("osc depth %u items %u", config.depth, items);
    return RET_OK;
}

RetCode SYTARIX_GetOscConfig(SYTARIX_OscConfig *config) { CONNECTED(); *config = ctl.osc; return RET_OK; }

RetCode SYTARIX_StartOsc(void)
{
    CONNECTED();
    if (ctl.osc.depth == 0) return RET_PARA;
    ctl.osc_started = 1;
    ctl.osc_rows = 0;
    log_line("osc start");
    return RET_OK;
}

RetCode SYTARIX_StopOsc(void) { CONNECTED(); ctl.osc_started = 0; log_line("osc stop"); return RET_OK; }

RetCode SYTARIX_GetOscStatus(SYTARIX_OscStatus *status)
{
    CONNECTED();
    memset(status, 0, sizeof *status);
    status->trig_flag = ctl.osc_started || ctl.osc_rows > 0;
    status->remain = ctl.osc.depth - ctl.osc_rows;
    status->finish = ctl.osc.depth > 0 && ctl.osc_rows == ctl.osc.depth;
    status->buff_size = ctl.osc.depth * ctl.osc_items;
    return RET_OK;
}

RetCode SYTARIX_GetOscData(double *buffer, uint32_t buff_size, uint32_t *ret_size)
{
    CONNECTED();
    uint32_t held = ctl.osc_rows * ctl.osc_items;
    *ret_size = buff_size < held ? buff_size : held;
    memcpy(buffer, ctl.osc_data, *ret_size * sizeof *buffer);
    return RET_OK;
}

/* Real-time app */
RetCode SYTARIX_LoadNotimeApp(const uint8_t *exe_name)
{
    CONNECTED();
    size_t len = strlen((const char *)exe_name);
    if (len == 0 || len >= APP_NAME) return RET_PARA;
    for (int i = 0; i < APP_NUM; ++i) {
        if (ctl.apps[i][0] && strcmp(ctl.apps[i], (const char *)exe_name)) continue;
        memcpy(ctl.apps[i], exe_name, len + 1);
        log_line("load app %s", ctl.apps[i]);
        return RET_OK;
    }
    return RET_PARA;
}

RetCode SYTARIX_CheckNotimeApp(int32_t master, const uint8_t *exe_name, uint32_t *status)
{
    PARA_CHECK(master >= 0 && master < 4);
    *status = 0;
    for (int i = 0; i < APP_NUM; ++i) *status |= ctl.apps[i][0] && !strcmp(ctl.apps[i], (const char *)exe_name);
    return RET_OK;
}

/* Mark calibration */
RetCode SYTARIX_CaliMark(const double *ptRef, const double *ptReal, SYTARIX_CrdTransMarkConfig *config)
{
    double refX = ptRef[2] - ptRef[0], refY = ptRef[3] - ptRef[1];
    double realX = ptReal[2] - ptReal[0], realY = ptReal[3] - ptReal[1];
    double refLength = hypot(refX, refY);
    if (refLength == 0) return RET_PARA;
    config->rotate_x = ptRef[0];
    config->rotate_y = ptRef[1];
    config->offset_x = ptReal[0] - ptRef[0];
    config->offset_y = ptReal[1] - ptRef[1];
    config->scale_x = config->scale_y = hypot(realX, realY) / refLength;
    config->angle = atan2(realY, realX) - atan2(refY, refX);
    return RET_OK;
}

RetCode SYTARIX_TransMarkA(SYTARIX_CrdTransMarkConfig config, const double *point, double *result)
{
    trans_mark_a(&config, point, result);
    return RET_OK;
}

/* The inverse of TransMarkA: machine point to drawing. */
RetCode SYTARIX_TransMarkB(SYTARIX_CrdTransMarkConfig config, const double *point, double *result)
{
    if (config.scale_x == 0 || config.scale_y == 0) return RET_PARA;
    double mx = point[0] - config.rotate_x - config.offset_x, my = point[1] - config.rotate_y - config.offset_y;
    result[0] = config.rotate_x + (cos(config.angle) * mx + sin(config.angle) * my) / config.scale_x;
    result[1] = config.rotate_y + (-sin(config.angle) * mx + cos(config.angle) * my) / config.scale_y;
    return RET_OK;
}
