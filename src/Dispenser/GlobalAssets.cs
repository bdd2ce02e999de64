/*
 * Singleton for shared drawing resources; it maps equipment status names to chart colours.
 */
using System;
using System.Drawing;

namespace Garretor.Dispenser
{
    /// <summary>
    /// 全局资源
    /// </summary>
    public class GlobalAssets
    {
        private static readonly Lazy<GlobalAssets> _instance = new Lazy<GlobalAssets>(() => new GlobalAssets());

        public static GlobalAssets Instance => _instance.Value;

        private GlobalAssets()
        {
        }

        /// <summary>
        /// 设备状态颜色，参数为大写的状态名，未定义的状态为透明
        /// </summary>
        public Color GetEQPStatusColor(string upperName)
        {
            // Matching is exact and case-sensitive: EQPStatusType.Occupied upper-cased is
            // "OCCUPIED" and gives MediumSeaGreen, while "Occupied" gives Transparent.
            switch (upperName)
            {
                case "CANCELED":
                    return Color.Gold;
                case "OCCUPIED":
                    return Color.MediumSeaGreen;
                default:
                    return Color.Transparent;
            }
        }
    }
}
