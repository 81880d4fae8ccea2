/*
 * Assigns each sensor kind a fixed numeric code, so the values don't shift when entries are
 * reordered and can be cast to or from integers. Voltage, current, resistance and potentiometer
 * kinds take 1 to 6. The TC entries span 256 to 271, and the PT, NI and CU entries lie from 512
 * upward.
 */
namespace MineTra
{
    public enum SensorNumber220
    {
        SENSOR_VOLT_NO = 1,
        SENSOR_VOLT_HI_NO = 2,
        SENSOR_CURRENT_NO = 3,
        SENSOR_CURRENT_HI_NO = 4,
        SENSOR_RES_NO = 5,
        SENSOR_POT_NO = 6,
        PtX_10_1000_NO = 665,
        RTD_ULIN_NO = 512,
        PT100_385_NO = 515,
        PT200_385_NO = 516,
        PT500_385_NO = 517,
        PT1000_385_NO = 518,
        PT100_3916_NO = 547,
        NI100_NO = 770,
        NI120_NO = 771,
        NI1000_NO = 772,
        CU10_NO = 1073,
        TC_ULIN_NO = 256,
        TC_B_NO = 258,
        TC_C_NO = 259,
        TC_D_NO = 260,
        TC_E_NO = 261,
        TC_J_NO = 263,
        TC_K_NO = 264,
        TC_L_NO = 265,
        TC_N_NO = 266,
        TC_R_NO = 267,
        TC_S_NO = 268,
        TC_T_NO = 269,
        TC_U_NO = 270,
        TC_W_NO = 271
    }
}
