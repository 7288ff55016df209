/*
 * Status codes: zero is success, negatives mark general or format errors.
 */
namespace com.quadetix.sdk
{
    class LPEData
    {
        public const int CPE_SUCCESS = 0;
        public const int CPE_E_OTHER = -1;
        public const int CPE_E_FORMAT = -2;
    }
}
