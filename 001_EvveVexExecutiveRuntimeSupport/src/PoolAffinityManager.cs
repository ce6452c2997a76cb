/*
 * Packs lists of tier numbers into one ulong with four bits per tier and unpacks them again. The
 * first array element goes in the lowest nibble, so converting to a value and back keeps the
 * order. Zero is never a valid tier, which makes a zero nibble mean "no more entries" and makes an
 * affinity of zero stand for a null array. AffiniyFromProfile turns a performance class into a
 * contiguous range of tiers within 1..maxTierNumber and packs it with AffinityFromArray.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvveVex.Executive.RuntimeSupport
{
    public static class PoolAffinityManager
    {
        private const int MAX_TIER_AFFINITY_VALUES_COUNT = 16;
        private const int AFFINITY_VALUE_SHIFT = 4;
        /// <summary>
        /// Masks the lowest nibble, which holds one tier number from 1 to 15.
        /// </summary>
        private const ulong TIER_VALUE_MASK = 0xF;
        public const int MAX_TIER_NUMBER_VALUE = 15;
        /// <summary>
        /// Tier 0 is reserved because a zero nibble marks the end of the packed value, so both
        /// conversions reject it.
        /// </summary>
        public const int RESERVED_TIER_NUMBER_VALUE = 0;

        /// <summary>
        /// For example, with maxTierNumber 10: Fastest gives tiers 1..3, Fast gives 1..5, Slow
        /// gives 6..10, Slowest gives 8..10, and any other profile gives all of 1..10. A
        /// maxTierNumber above 15 makes AffinityFromArray throw.
        /// </summary>
        public static ulong AffiniyFromProfile(PerformanceClass profile, int maxTierNumber)
        {
            // A non-positive tier count yields all bits set instead of a packed list.
            if (maxTierNumber <= 0)
                return ulong.MaxValue;

            int start = 1, end = maxTierNumber;
            switch (profile)
            {
                case PerformanceClass.Fastest:
                    end = 1 + maxTierNumber / 5;
                    break;
                case PerformanceClass.Fast:
                    end = (maxTierNumber + 1) / 2;
                    break;
                case PerformanceClass.Slow:
                    start = maxTierNumber / 2 + 1;
                    break;
                case PerformanceClass.Slowest:
                    start = maxTierNumber - maxTierNumber / 5;
                    break;
            }

            int count = end - start + 1;
            var tierAffinity = new int[count];
            for (int i = 0; i < count; i++)
                tierAffinity[i] = start + i;

            return AffinityFromArray(tierAffinity);
        }

        /// <summary>
        /// Builds the tier-numbers affinity value from an array of tier numbers
        /// </summary>
        /// <param name="tierAffinity">Array representing the list of tier numbers.
        /// Input value should not contain any duplicates or zero values, and each value
        /// should be at most <see cref="PoolAffinityManager.MAX_TIER_NUMBER_VALUE"/>.
        /// Input should contain fewer than <see cref="PoolAffinityManager.MAX_TIER_AFFINITY_VALUES_COUNT"/> elements</param>
        public static ulong AffinityFromArray(int[] tierAffinity)
        {
            // A null array maps to 0, the same value AffinityToArray turns back into null. An
            // empty array also yields 0.
            if (tierAffinity == null)
            {
                return 0;
            }
            var count = 0;
            ulong affinityValue = 0;
            // Walks from the last element to the first and shifts left before each new one, so the
            // first element ends up in the lowest nibble. For example, [2, 5, 7] builds 0x7, then
            // 0x75, then 0x752.
            for (var i = tierAffinity.Length - 1; i >= 0; i--)
            {
                if (tierAffinity[i] > MAX_TIER_NUMBER_VALUE)
                {
                    throw new ArgumentOutOfRangeException(
                        "tierAffinity",
                        tierAffinity[i],
                        string.Format("Array should contain only integers with value up to {0}", MAX_TIER_NUMBER_VALUE)
                    );
                }
                if (tierAffinity[i] == 0)
                {
                    throw new ArgumentException("There is a zero tier number in the input affinity.");
                }
                // The duplicate check runs against the value built so far, which holds only the
                // elements already seen later in the array.
                if (AffinityContains(affinityValue, tierAffinity[i]))
                {
                    throw new ArgumentException("Tiers are repeated in the input affinity.");
                }

                // The first value is not shifted, so no empty nibble is left below it.
                if (count != 0)
                {
                    affinityValue <<= AFFINITY_VALUE_SHIFT;
                }

                affinityValue |= (uint)tierAffinity[i];
                count++;

                // Sixteen 4-bit values would fill all 64 bits, so more than 15 entries is
                // rejected. With distinct values from 1 to 15 this limit is reached only by
                // invalid input.
                if (count > MAX_TIER_NUMBER_VALUE)
                {
                    throw new ArgumentOutOfRangeException(
                        "tierAffinity",
                        count,
                        string.Format("Non-zero values should be up to {0} integers.", MAX_TIER_NUMBER_VALUE)
                    );
                }
            }

            return affinityValue;
        }

        /// <summary>
        /// Scans nibbles from the lowest upward and stops once the remaining bits are zero. Because
        /// zero tiers are rejected, a packed value has no zero nibble below its highest entry.
        /// </summary>
        private static bool AffinityContains(ulong affinity, int value)
        {
            for(;affinity != 0; affinity >>= AFFINITY_VALUE_SHIFT)
            {
                if((affinity & TIER_VALUE_MASK) == (ulong)value)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads nibbles from the lowest upward, which restores the original array order; for
        /// example, 0x752 gives [2, 5, 7].
        /// </summary>
        public static int[] AffinityToArray(ulong tierAffinity)
        {
            if (tierAffinity == 0)
            {
                return null;
            }
            var result = new List<int>();
            var i = 0;
            while (tierAffinity != 0)
            {
                // Nonzero bits above a zero nibble, as in 0x702, mean the value was not built by
                // AffinityFromArray, so this throws after reading the 2.
                var tierNumber = (int)(tierAffinity & TIER_VALUE_MASK);
                if (tierNumber != 0)
                {
                    result.Add(tierNumber);
                }
                else
                {
                    throw new ArgumentException("There is a zero tier number in the input affinity: " + tierAffinity.ToString());
                }
                tierAffinity >>= AFFINITY_VALUE_SHIFT;
                i++;
            }

            return result.ToArray();
        }
    }
}
