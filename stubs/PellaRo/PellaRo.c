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
} RetCode;

enum { MC_ERRER_OK = 0, MC_ERRER_LIMIT_SOFT = 4 };
enum { SYTARIX_EBUS_REMOVE = 0x01, SYTARIX_EBUS_ENABLE = 0x02 };

#define AXIS_NUM 8
#define IO_SIZE 8
#define SLAVE_NUM 4
#define PDO_WORDS 256
#define SDO_NUM 16
#define OD_NUM 64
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

typedef struct {
    double positive, negative;
    uint32_t enable, res;
} SYTARIX_SoftLimitConfig;

typedef struct {
    double position, velocity, acceleration, deceleration, jerk;
} SYTARIX_MoveAbsoluteConfig;

typedef struct {
    int power, active, warn;
    double cmd_pos, act_pos, cmd_vel, act_vel;
    SYTARIX_SoftLimitConfig soft;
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

static void set_position(uint32_t i, double position)
{
    ctl.axis[i].cmd_pos = ctl.axis[i].act_pos = position;
}

/* Connect */
RetCode SYTARIX_GetVersion(int32_t *version) { *version = 0x010000; return RET_OK; }

RetCode SYTARIX_LoadLib(void)
{
    memset(&ctl, 0, sizeof ctl);
    ctl.connected = 1;
    ctl.runtime = ctl.bus_running = 1;
    for (int s = 0; s < SLAVE_NUM; ++s) ctl.enabled[s] = 1;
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

/* Axes */
RetCode SYTARIX_PowerOn(uint32_t axisIndex)
{
    AXIS_CHECK(axisIndex);
    ctl.axis[axisIndex].power = 1;
    log_line("axis %u power on", axisIndex);
    return RET_OK;
}

RetCode SYTARIX_SetSoftLimit(uint32_t axisIndex, double limit_p, double limit_n)
{
    AXIS_CHECK(axisIndex);
    Axis *a = &ctl.axis[axisIndex];
    a->soft.positive = limit_p;
    a->soft.negative = limit_n;
    a->soft.enable = 1;
    log_line("axis %u soft limit %.3f %.3f", axisIndex, limit_p, limit_n);
    return RET_OK;
}

RetCode SYTARIX_ReadCommandPosition(uint32_t axisIndex, double *position)
{
    AXIS_CHECK(axisIndex);
    *position = ctl.axis[axisIndex].cmd_pos;
    return RET_OK;
}

/* The refusals of a move to target: not powered, past an enabled soft limit (the axis warns). */
static RetCode move_check(uint32_t axisIndex, double target)
{
    AXIS_CHECK(axisIndex);
    Axis *a = &ctl.axis[axisIndex];
    if (!a->power) return RET_READY;
    if (a->soft.enable && (target > a->soft.positive || target < a->soft.negative)) {
        a->warn = MC_ERRER_LIMIT_SOFT;
        return RET_LIMIT_S;
    }
    return RET_OK;
}

RetCode SYTARIX_MoveAbsolute(uint32_t axisIndex, SYTARIX_MoveAbsoluteConfig config)
{
    RetCode ret = move_check(axisIndex, config.position);
    if (ret != RET_OK) return ret;
    set_position(axisIndex, config.position);
    log_line("axis %u move absolute %.3f", axisIndex, config.position);
    return RET_OK;
}
