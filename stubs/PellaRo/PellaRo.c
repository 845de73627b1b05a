/*
 * PellaRo.c - a plain stand-in of the PellaRo controller runtime (PellaRo.dll), the EtherCAT
 * motion controller that the SYTARIX binding calls. The real runtime is a device; this file
 * only lets the binding run here: one simulated controller in process memory, instant moves,
 * no bus, no licence check (no dongle is fitted). Built by gcc into PellaRo.dll (PellaRo.targets).
 * Each member is written from its C# declaration in src/SYTARIX_ProCon.cs; the structs mirror
 * the C# ones field for field.
 */
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>

typedef enum {
    RET_OK = 0, RET_SYS = 2, RET_PARA = 16, RET_SDO_OV = 101,
    RET_READY = 201, RET_LIMIT_S = 203, RET_AXIS_INDEX = 204,
    RET_CONTI_DATA = 300, RET_CONTI_OV = 301, RET_CAM_MPOS = 303,
    RET_PITCH_REPEAT = 501,
} RetCode;

enum { MC_ERRER_OK = 0, MC_ERRER_LIMIT_SOFT = 4 };
enum { SYTARIX_DIRECTION_NEGATIVE = 2 };
enum { SYTARIX_CIA402_MODE_CSP = 8 };
enum { COUPLING_NONE, COUPLING_GEAR, COUPLING_CAM };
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
    int power, active, homed, warn, mode;
    double cmd_pos, act_pos, cmd_vel;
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

static struct {
    int connected;
    uint32_t app_timeout, log_level, runtime, bus_running;
    int removed[SLAVE_NUM], enabled[SLAVE_NUM];
    uint16_t pdo[SLAVE_NUM][PDO_WORDS];
    struct { uint32_t slave, main, sub, val; } od[OD_NUM];
    int od_num;
    struct { int used; uint32_t val; } sdo[SDO_NUM];
    uint8_t dout[IO_SIZE], din[IO_SIZE];
    uint32_t dfilter[IO_SIZE];
    Axis axis[AXIS_NUM];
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
    ctl.runtime = ctl.bus_running = 1;
    for (int s = 0; s < SLAVE_NUM; ++s) ctl.enabled[s] = 1;
    for (int i = 0; i < AXIS_NUM; ++i) ctl.axis[i].mode = SYTARIX_CIA402_MODE_CSP;
    return RET_OK;
}

RetCode SYTARIX_UnloadLib(void) { CONNECTED(); ctl.connected = 0; return RET_OK; }

RetCode SYTARIX_SetAppTimeout(uint32_t tim) { ctl.app_timeout = tim; return RET_OK; }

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
    ctl.runtime = ctl.bus_running = run_stop ? 1 : 0;
    log_line("runtime %s", run_stop ? "run" : "stop");
    return RET_OK;
}

RetCode SYTARIX_GetRuntimeStatus(uint32_t *status) { CONNECTED(); *status = ctl.runtime; return RET_OK; }

RetCode SYTARIX_WarmReset(void) { CONNECTED(); ctl.runtime = ctl.bus_running = 1; log_line("warm reset"); return RET_OK; }

RetCode SYTARIX_GetBusInfo(SYTARIX_BusInfo *info)
{
    CONNECTED();
    memset(info, 0, sizeof *info);
    info->running = ctl.bus_running;
    info->config_num = SLAVE_NUM;
    for (int s = 0; s < SLAVE_NUM; ++s) {
        if (ctl.removed[s]) continue;
        info->enable_num++;
        if (ctl.bus_running && ctl.enabled[s]) info->active_num++;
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
    if (mode != 1 && mode != 3 && mode != 4 && mode != 6 && mode != SYTARIX_CIA402_MODE_CSP) return RET_PARA;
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
    ctl.axis[axisIndex].cmd_pos = ctl.axis[axisIndex].act_pos = position;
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
    AXIS_CHECK(axisIndex);
    *position = ctl.axis[axisIndex].act_pos;
    return RET_OK;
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
    a->cmd_pos = a->act_pos = config.offset;
    a->homed = 1;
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
    ctl.axis[axisIndex].cmd_pos = ctl.axis[axisIndex].act_pos = position;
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
