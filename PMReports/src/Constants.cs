/*
 * Flag enums for settings rights, feature limitations and include or print options, plus two
 * combined presets built from them. Members are single bits, combined with | and tested with &,
 * and several members are aliases of others.
 */
using System;

namespace PMReports
{
    public class Constants
    {
        /// <summary>
        /// SETTING_READ_ONLY_RIGHTS has the same value, 2, as CAN_CHANGE_USER_SETTINGS, so the two
        /// cannot be told apart at runtime.
        /// </summary>
        [FlagsAttribute]
        public enum SETTING_RIGHTS : uint {
            NONE = 0x00,
            CAN_CHANGE_ADMIN_SETTINGS = 0x01,
            CAN_CHANGE_USER_SETTINGS = 0x02,
            // name SolbeTix uses for a user who is not the administrator: the administrator's
            // settings are read-only to him, his own user settings he may change
            SETTING_READ_ONLY_RIGHTS = CAN_CHANGE_USER_SETTINGS
        }

        [FlagsAttribute]
        public enum RIGHT_LIMITATIONS : uint {
            NONE = 0x00,
            COMPANY_REPORT = 0x01 << 0,
            /// <summary>
            /// Shares bit 0 with COMPANY_REPORT, so a value carrying one always tests as carrying
            /// the other, and ToString may show either name.
            /// </summary>
            TEER_SHEET_PRINT = 0x01 << 0,
            COMPANY_ANALYSYS = 0x01 << 1,
            CONSENSUS_FORECAST = 0x01 << 2,
            COMPARATIVE_FORECAST = 0x01 << 3,
            PRODUCT_FORECAST = 0x01 << 4,
            RESEARCH_DIGEST = 0x01 << 5,
            DORVERA_INDEPENDENT_RESEARCH = 0x01 << 6,
            RESEARCH_DELIVERY = 0x01 << 7
        }

        /// <summary>
        /// Value 3: both change rights set.
        /// </summary>
        public static readonly SETTING_RIGHTS SETTING_ADMINISTRATOR = SETTING_RIGHTS.CAN_CHANGE_ADMIN_SETTINGS | SETTING_RIGHTS.CAN_CHANGE_USER_SETTINGS;
        
        /// <summary>
        /// Value 28, the three forecast bits 4 + 8 + 16.
        /// </summary>
        public static readonly RIGHT_LIMITATIONS NO_MODELS = RIGHT_LIMITATIONS.CONSENSUS_FORECAST | RIGHT_LIMITATIONS.COMPARATIVE_FORECAST | RIGHT_LIMITATIONS.PRODUCT_FORECAST;
        [FlagsAttribute]
        public enum INCLUDE_ACTIONS : uint 
        {
            NONE = 0x00,
            PRINT_LANDSCAPE = 0x01 << 0,
            PRINT_PORTRAIT = 0x01 << 1,
            EXPORT_EXCEL = 0x01 << 2,
            SCREEN_HEARDERS = 0x01 << 3,
            PRINT_HEARDERS = 0x01 << 4,
            SCREEN_FOOTERS = 0x01 << 5,
            PRINT_FOOTERS = 0x01 << 6,
            SCREEN_LOGOS = 0x01 << 7,
            PRINT_LOGOS = 0x01 << 8,
            // names SolbeTix uses (pitch book print options)
            FLAG_LANDSCAPE = PRINT_LANDSCAPE,
            FLAG_PORTRAIT = PRINT_PORTRAIT,
            FLAG_EXPORT = EXPORT_EXCEL,
            /// <summary>
            /// Each combined member sets both the screen and the print bit, e.g. INCLUDE_HEADERS =
            /// 8 + 16 = 24 and INCLUDE_LOGO = 128 + 256 = 384.
            /// </summary>
            INCLUDE_HEADERS = SCREEN_HEARDERS | PRINT_HEARDERS,
            INCLUDE_FOOTERS = SCREEN_FOOTERS | PRINT_FOOTERS,
            INCLUDE_LOGO = SCREEN_LOGOS | PRINT_LOGOS
        }        
    }    
}
