/*
 * Rewrites a string by passing it through a fixed, ordered chain of literal replacements and
 * deletions, then three regular-expression rewrites. The code never spells out the search or
 * replacement strings: each step names them by integer id, and Text fetches each one from
 * StringTable.StringLookup when that step runs. SanitizeText passes one string through every step,
 * and each result feeds the next step, so the final text depends on the order of the calls. Swap
 * and Strip are thin wrappers over string.Replace, and these members keep no state between calls.
 */
using System;

namespace DxlConversion
{
    internal partial class DxlConverter
    {
        /// <summary>
        /// Returns the rewritten text; because strings are immutable, each step reassigns the local
        /// rather than changing the caller's value. A null argument fails on the first Swap, since
        /// Replace is called on it. Nothing is cached, so every invocation repeats several hundred
        /// table lookups, two per Swap and one per Strip or regex argument.
        /// </summary>
        public string SanitizeText(string text)
        {
            // The literal steps are ordinal and case-sensitive, because string.Replace(string,
            // string) compares that way, unlike the regex steps at the end. Each call replaces all
            // non-overlapping matches from left to right, and text it inserts is not searched
            // again by that same call, though later calls do see it.
            text = Swap(text, 1414, 1424);
            text = Swap(text, 1430, 1446);
            text = Swap(text, 1452, 1468);
            text = Swap(text, 1474, 1488);
            text = Swap(text, 1494, 1506);
            text = Swap(text, 1512, 1524);
            // This deletion runs once, at this point. It removes occurrences of the entry present
            // after the six swaps above, including any those swaps inserted, but later swaps could
            // still produce the same text.
            text = Strip(text, 1530);
            // A long run starts here. The runs beginning with 5838 and 8068 further down map into
            // these same replacement ids, so those searches end in the same output text. Editing a
            // replacement id here changes only this run's output, not theirs.
            text = Swap(text, 1546, 1564);
            text = Swap(text, 1570, 1586);
            text = Swap(text, 1592, 1610);
            text = Swap(text, 1616, 1636);
            text = Swap(text, 1642, 1656);
            text = Swap(text, 1662, 1682);
            text = Swap(text, 1688, 1704);
            text = Swap(text, 1710, 1724);
            text = Swap(text, 1730, 1746);
            text = Swap(text, 1752, 1768);
            text = Swap(text, 1774, 1792);
            text = Swap(text, 1798, 1812);
            text = Swap(text, 1818, 1832);
            text = Swap(text, 1838, 1852);
            text = Swap(text, 1858, 1874);
            text = Swap(text, 1880, 1894);
            text = Swap(text, 1900, 1920);
            text = Swap(text, 1926, 1942);
            text = Swap(text, 1948, 1964);
            text = Swap(text, 1970, 1988);
            text = Swap(text, 1994, 2012);
            text = Swap(text, 2018, 2034);
            text = Swap(text, 2040, 2060);
            text = Swap(text, 2066, 2084);
            text = Swap(text, 2090, 2106);
            text = Swap(text, 2112, 2128);
            text = Swap(text, 2134, 2152);
            text = Swap(text, 2158, 2178);
            text = Swap(text, 2184, 2204);
            text = Swap(text, 2210, 2230);
            text = Swap(text, 2236, 2256);
            text = Swap(text, 2262, 2280);
            text = Swap(text, 2286, 2306);
            text = Swap(text, 2312, 2332);
            text = Swap(text, 2338, 2358);
            // Entry 2382 is stripped before the swaps that produce it, so only the input's own
            // occurrences go and the transliterations into it stay.
            text = Strip(text, 2382);
            text = Swap(text, 2364, 2382);
            text = Swap(text, 2388, 2408);
            text = Swap(text, 2414, 2430);
            text = Swap(text, 2436, 2454);
            text = Swap(text, 2460, 2478);
            text = Swap(text, 2484, 2504);
            text = Swap(text, 2510, 2530);
            text = Swap(text, 2536, 2556);
            text = Swap(text, 2562, 2580);
            text = Swap(text, 2586, 2602);
            text = Swap(text, 2608, 2628);
            text = Swap(text, 2634, 2654);
            text = Swap(text, 2660, 2678);
            text = Swap(text, 2684, 2700);
            text = Swap(text, 2706, 2720);
            text = Swap(text, 2726, 2746);
            text = Swap(text, 2752, 2772);
            text = Swap(text, 2778, 2798);
            text = Swap(text, 2804, 2822);
            text = Swap(text, 2828, 2848);
            text = Swap(text, 2854, 2870);
            text = Swap(text, 2876, 2896);
            text = Swap(text, 2902, 2922);
            text = Swap(text, 2928, 2948);
            text = Swap(text, 2954, 2972);
            text = Swap(text, 2978, 2994);
            text = Swap(text, 3000, 3020);
            text = Swap(text, 3026, 3044);
            text = Swap(text, 3050, 3068);
            text = Swap(text, 3074, 3094);
            text = Swap(text, 3100, 3120);
            text = Swap(text, 3126, 3144);
            text = Swap(text, 3150, 3170);
            text = Swap(text, 3176, 3192);
            text = Swap(text, 3198, 3216);
            text = Swap(text, 3222, 3240);
            text = Swap(text, 3246, 3266);
            text = Swap(text, 3272, 3292);
            text = Swap(text, 3298, 3318);
            text = Swap(text, 3324, 3342);
            text = Swap(text, 3348, 3364);
            text = Swap(text, 3370, 3390);
            text = Swap(text, 3396, 3416);
            text = Swap(text, 3422, 3440);
            text = Swap(text, 3446, 3462);
            text = Swap(text, 3468, 3482);
            text = Swap(text, 3488, 3508);
            text = Swap(text, 3514, 3534);
            text = Swap(text, 3540, 3560);
            text = Swap(text, 3566, 3584);
            text = Swap(text, 3590, 3610);
            text = Swap(text, 3616, 3632);
            text = Swap(text, 3638, 3658);
            text = Swap(text, 3664, 3684);
            text = Swap(text, 3690, 3710);
            text = Swap(text, 3716, 3734);
            text = Swap(text, 3740, 3756);
            text = Swap(text, 3762, 3782);
            text = Swap(text, 3788, 3806);
            text = Swap(text, 3812, 3828);
            // From here the run takes a second set of search ids. Most of their targets are new,
            // but some point back at earlier targets, so distinct inputs end up as identical text.
            text = Swap(text, 3834, 3844);
            text = Swap(text, 3850, 3860);
            // Targets 1446, which the second swap at the top already produces, so two different
            // search entries yield the same output. Further down, 3924, 3934, 4264, 4274 and 4284
            // do the same with the other early targets.
            text = Swap(text, 3866, 1446);
            text = Swap(text, 3876, 3886);
            text = Swap(text, 3892, 3902);
            text = Swap(text, 3908, 3918);
            text = Swap(text, 3924, 1488);
            text = Swap(text, 3934, 1468);
            text = Swap(text, 3944, 3954);
            text = Swap(text, 3960, 3970);
            text = Swap(text, 3976, 3986);
            text = Swap(text, 3992, 4002);
            text = Swap(text, 4008, 4018);
            text = Swap(text, 4024, 4034);
            text = Swap(text, 4040, 4050);
            text = Swap(text, 4056, 4066);
            text = Swap(text, 4072, 4082);
            text = Swap(text, 4088, 4098);
            text = Swap(text, 4104, 4114);
            text = Swap(text, 4120, 4130);
            text = Swap(text, 4136, 4146);
            text = Swap(text, 4152, 4162);
            text = Swap(text, 4168, 4178);
            text = Swap(text, 4184, 4194);
            text = Swap(text, 4200, 4210);
            text = Swap(text, 4216, 4226);
            text = Swap(text, 4232, 4242);
            text = Swap(text, 4248, 4258);
            text = Swap(text, 4264, 1506);
            text = Swap(text, 4274, 1424);
            text = Swap(text, 4284, 1524);
            text = Swap(text, 4294, 4304);
            text = Swap(text, 4310, 4320);
            text = Swap(text, 4326, 4336);
            text = Swap(text, 4342, 4352);
            text = Swap(text, 4358, 4368);
            text = Swap(text, 4374, 4384);
            text = Swap(text, 4390, 4400);
            text = Swap(text, 4406, 4416);
            text = Swap(text, 4422, 4432);
            text = Swap(text, 4438, 4448);
            text = Swap(text, 4454, 4464);
            text = Swap(text, 4470, 4480);
            text = Swap(text, 4486, 4496);
            text = Swap(text, 4502, 4512);
            text = Swap(text, 4518, 4528);
            text = Swap(text, 4534, 4544);
            text = Swap(text, 4550, 4560);
            text = Swap(text, 4566, 4576);
            text = Swap(text, 4582, 4592);
            text = Swap(text, 4598, 4608);
            text = Swap(text, 4614, 4624);
            text = Swap(text, 4630, 4640);
            text = Swap(text, 4646, 4656);
            text = Swap(text, 4662, 4672);
            text = Swap(text, 4678, 4688);
            text = Swap(text, 4694, 4704);
            text = Swap(text, 4710, 4720);
            text = Swap(text, 4726, 4736);
            text = Swap(text, 4742, 4752);
            // Maps to 3844, the target of the swap from 3834, so both inputs become the same text.
            text = Swap(text, 4758, 3844);
            text = Swap(text, 4768, 4778);
            text = Swap(text, 4784, 4794);
            text = Swap(text, 4800, 4810);
            text = Swap(text, 4816, 4826);
            text = Swap(text, 4832, 4842);
            text = Swap(text, 4848, 4858);
            text = Swap(text, 4864, 4874);
            text = Swap(text, 4880, 4890);
            text = Swap(text, 4896, 4906);
            text = Swap(text, 4912, 4922);
            text = Swap(text, 4928, 4938);
            text = Swap(text, 4944, 4954);
            text = Swap(text, 4960, 4970);
            text = Swap(text, 4976, 4986);
            text = Swap(text, 4992, 5002);
            text = Swap(text, 5008, 5018);
            text = Swap(text, 5024, 5034);
            text = Swap(text, 5040, 5050);
            text = Swap(text, 5056, 5066);
            text = Swap(text, 5072, 5082);
            text = Swap(text, 5088, 5098);
            text = Swap(text, 5104, 5114);
            text = Swap(text, 5120, 5130);
            text = Swap(text, 5136, 5146);
            text = Swap(text, 5152, 5162);
            text = Swap(text, 5168, 5178);
            text = Swap(text, 5184, 5194);
            text = Swap(text, 5200, 5210);
            text = Swap(text, 5216, 5226);
            text = Swap(text, 5232, 5242);
            text = Swap(text, 5248, 5258);
            text = Swap(text, 5264, 5274);
            text = Swap(text, 5280, 5290);
            text = Swap(text, 5296, 5306);
            // Because it runs after the swaps above it, any occurrence of this entry they inserted
            // is deleted too. The swaps after it could bring the entry back, and this deletion
            // would not catch it.
            text = Strip(text, 5312);
            // Maps into 4826, the target of the swap from 4816, so the two searches share one
            // output.
            text = Swap(text, 5322, 4826);
            text = Swap(text, 5332, 5342);
            text = Swap(text, 5348, 5358);
            text = Swap(text, 5364, 5374);
            text = Swap(text, 5380, 5390);
            text = Swap(text, 5396, 5406);
            text = Swap(text, 5412, 5422);
            text = Swap(text, 5428, 5438);
            text = Swap(text, 5444, 5454);
            text = Swap(text, 5460, 5470);
            text = Swap(text, 5476, 5486);
            text = Swap(text, 5492, 5502);
            text = Swap(text, 5508, 5518);
            text = Swap(text, 5524, 5534);
            text = Swap(text, 5540, 5550);
            text = Swap(text, 5556, 5566);
            text = Swap(text, 5572, 5582);
            text = Swap(text, 5588, 5598);
            text = Swap(text, 5604, 5614);
            text = Swap(text, 5620, 5630);
            text = Swap(text, 5636, 5646);
            text = Swap(text, 5652, 5662);
            text = Swap(text, 5668, 5678);
            text = Swap(text, 5684, 5694);
            text = Swap(text, 5700, 5710);
            text = Swap(text, 5716, 5726);
            text = Swap(text, 5732, 5742);
            text = Swap(text, 5748, 5758);
            text = Swap(text, 5764, 5774);
            text = Swap(text, 5780, 5790);
            text = Swap(text, 5796, 5806);
            text = Swap(text, 5812, 5822);
            // Comes directly before the run that maps back into the first run's targets. It
            // deletes this entry only as it stands at this point.
            text = Strip(text, 5828);
            // This second run maps into the first run's replacement ids, from 5838 into 1564
            // onward in the same order. The targets 2280 and 2306 come later, from 6378 and 6698,
            // rather than in sequence. Order within the run matters only where one entry's text
            // contains another's, since each step replaces only its own search text.
            text = Swap(text, 5838, 1564);
            text = Swap(text, 5848, 1586);
            text = Swap(text, 5858, 1610);
            text = Swap(text, 5868, 1636);
            text = Swap(text, 5878, 1656);
            text = Swap(text, 5888, 1682);
            text = Swap(text, 5898, 1704);
            text = Swap(text, 5908, 1724);
            text = Swap(text, 5918, 1746);
            text = Swap(text, 5928, 1768);
            text = Swap(text, 5938, 1792);
            text = Swap(text, 5948, 1812);
            text = Swap(text, 5958, 1832);
            text = Swap(text, 5968, 1852);
            text = Swap(text, 5978, 1874);
            text = Swap(text, 5988, 1894);
            text = Swap(text, 5998, 1920);
            text = Swap(text, 6008, 1942);
            text = Swap(text, 6018, 1964);
            text = Swap(text, 6028, 1988);
            text = Swap(text, 6038, 2012);
            text = Swap(text, 6048, 2034);
            text = Swap(text, 6058, 2060);
            text = Swap(text, 6068, 2084);
            text = Swap(text, 6078, 2106);
            text = Swap(text, 6088, 2128);
            text = Swap(text, 6098, 2152);
            text = Swap(text, 6108, 2178);
            text = Swap(text, 6118, 2204);
            text = Swap(text, 6128, 2230);
            text = Swap(text, 6138, 2256);
            text = Swap(text, 6148, 2332);
            text = Swap(text, 6158, 2358);
            // Produces 2382 after the Strip of that entry near the top, so this output is kept.
            // 8398 further down behaves the same way.
            text = Swap(text, 6168, 2382);
            text = Swap(text, 6178, 2408);
            text = Swap(text, 6188, 2430);
            text = Swap(text, 6198, 2454);
            text = Swap(text, 6208, 2478);
            text = Swap(text, 6218, 2504);
            text = Swap(text, 6228, 2530);
            text = Swap(text, 6238, 2556);
            text = Swap(text, 6248, 2580);
            text = Swap(text, 6258, 2602);
            text = Swap(text, 6268, 2628);
            text = Swap(text, 6278, 2654);
            text = Swap(text, 6288, 2678);
            text = Swap(text, 6298, 2700);
            text = Swap(text, 6308, 2720);
            text = Swap(text, 6318, 2746);
            text = Swap(text, 6328, 2772);
            text = Swap(text, 6338, 2798);
            text = Swap(text, 6348, 2822);
            text = Swap(text, 6358, 2848);
            text = Swap(text, 6368, 2870);
            text = Swap(text, 6378, 2280);
            text = Swap(text, 6388, 2896);
            text = Swap(text, 6398, 2922);
            text = Swap(text, 6408, 2948);
            text = Swap(text, 6418, 2972);
            text = Swap(text, 6428, 2994);
            text = Swap(text, 6438, 3020);
            text = Swap(text, 6448, 3044);
            text = Swap(text, 6458, 3068);
            text = Swap(text, 6468, 3094);
            text = Swap(text, 6478, 3120);
            text = Swap(text, 6488, 3144);
            text = Swap(text, 6498, 3170);
            text = Swap(text, 6508, 3192);
            text = Swap(text, 6518, 3216);
            text = Swap(text, 6528, 3240);
            text = Swap(text, 6538, 3266);
            text = Swap(text, 6548, 3292);
            text = Swap(text, 6558, 3318);
            text = Swap(text, 6568, 3342);
            text = Swap(text, 6578, 3364);
            text = Swap(text, 6588, 3390);
            text = Swap(text, 6598, 3416);
            text = Swap(text, 6608, 3440);
            text = Swap(text, 6618, 3462);
            text = Swap(text, 6628, 3482);
            text = Swap(text, 6638, 3508);
            text = Swap(text, 6648, 3534);
            text = Swap(text, 6658, 3560);
            text = Swap(text, 6668, 3584);
            text = Swap(text, 6678, 3610);
            text = Swap(text, 6688, 3632);
            text = Swap(text, 6698, 2306);
            text = Swap(text, 6708, 3658);
            text = Swap(text, 6718, 3684);
            text = Swap(text, 6728, 3710);
            text = Swap(text, 6738, 3734);
            text = Swap(text, 6748, 3756);
            text = Swap(text, 6758, 3782);
            text = Swap(text, 6768, 3806);
            text = Swap(text, 6778, 3828);
            // This run mirrors the one that starts with the swap from 3834. Each step here,
            // including the one whose search id is 1414, carries the same replacement id as its
            // counterpart there. That includes the shared targets 1446, 1488, 1468, 1506, 1424,
            // 1524, 3844 and 4826.
            text = Swap(text, 6788, 3844);
            text = Swap(text, 6798, 3860);
            text = Swap(text, 6808, 1446);
            text = Swap(text, 6818, 3886);
            text = Swap(text, 6828, 3902);
            text = Swap(text, 6838, 3918);
            text = Swap(text, 6848, 1488);
            text = Swap(text, 6858, 1468);
            text = Swap(text, 6868, 3954);
            text = Swap(text, 6878, 3970);
            text = Swap(text, 6888, 3986);
            text = Swap(text, 6898, 4002);
            text = Swap(text, 6908, 4018);
            text = Swap(text, 6918, 4034);
            text = Swap(text, 6928, 4050);
            text = Swap(text, 6938, 4066);
            text = Swap(text, 6948, 4082);
            text = Swap(text, 6958, 4098);
            text = Swap(text, 6968, 4114);
            text = Swap(text, 6978, 4130);
            text = Swap(text, 6988, 4146);
            text = Swap(text, 6998, 4162);
            text = Swap(text, 7008, 4178);
            text = Swap(text, 7018, 4194);
            text = Swap(text, 7028, 4210);
            text = Swap(text, 7038, 4226);
            text = Swap(text, 7048, 4242);
            text = Swap(text, 7058, 4258);
            text = Swap(text, 7068, 1506);
            text = Swap(text, 1414, 1424);
            text = Swap(text, 7078, 1524);
            text = Swap(text, 7088, 4304);
            text = Swap(text, 7098, 4320);
            text = Swap(text, 7108, 4336);
            text = Swap(text, 7118, 4352);
            text = Swap(text, 7128, 4368);
            text = Swap(text, 7138, 4384);
            text = Swap(text, 7148, 4400);
            text = Swap(text, 7158, 4416);
            text = Swap(text, 7168, 4432);
            text = Swap(text, 7178, 4448);
            text = Swap(text, 7188, 4464);
            text = Swap(text, 7198, 4480);
            text = Swap(text, 7208, 4496);
            text = Swap(text, 7218, 4512);
            text = Swap(text, 7228, 4528);
            text = Swap(text, 7238, 4544);
            text = Swap(text, 7248, 4560);
            text = Swap(text, 7258, 4576);
            text = Swap(text, 7268, 4592);
            text = Swap(text, 7278, 4608);
            text = Swap(text, 7288, 4624);
            text = Swap(text, 7298, 4640);
            text = Swap(text, 7308, 4656);
            text = Swap(text, 7318, 4672);
            text = Swap(text, 7328, 4688);
            text = Swap(text, 7338, 4704);
            text = Swap(text, 7348, 4720);
            text = Swap(text, 7358, 4736);
            text = Swap(text, 7368, 4752);
            text = Swap(text, 7378, 3844);
            text = Swap(text, 7388, 4778);
            text = Swap(text, 7398, 4794);
            text = Swap(text, 7408, 4810);
            text = Swap(text, 7418, 4826);
            text = Swap(text, 7428, 4842);
            text = Swap(text, 7438, 4858);
            text = Swap(text, 7448, 4874);
            text = Swap(text, 7458, 4890);
            text = Swap(text, 7468, 4906);
            text = Swap(text, 7478, 4922);
            text = Swap(text, 7488, 4938);
            text = Swap(text, 7498, 4954);
            text = Swap(text, 7508, 4970);
            text = Swap(text, 7518, 4986);
            text = Swap(text, 7528, 5002);
            text = Swap(text, 7538, 5018);
            text = Swap(text, 7548, 5034);
            text = Swap(text, 7558, 5050);
            text = Swap(text, 7568, 5066);
            text = Swap(text, 7578, 5082);
            text = Swap(text, 7588, 5098);
            text = Swap(text, 7598, 5114);
            text = Swap(text, 7608, 5130);
            text = Swap(text, 7618, 5146);
            text = Swap(text, 7628, 5162);
            text = Swap(text, 7638, 5178);
            text = Swap(text, 7648, 5194);
            text = Swap(text, 7658, 5210);
            text = Swap(text, 7668, 5226);
            text = Swap(text, 7678, 5242);
            text = Swap(text, 7688, 5258);
            text = Swap(text, 7698, 5274);
            text = Swap(text, 7708, 5290);
            text = Swap(text, 7718, 5306);
            // Holds the same position as the deletion of 5312 in the earlier copy: after the step
            // into 5306 and before the step into 4826. Its removal therefore covers that run's
            // output but not the steps after it.
            text = Strip(text, 7728);
            text = Swap(text, 7738, 4826);
            text = Swap(text, 7748, 5342);
            text = Swap(text, 7758, 5358);
            text = Swap(text, 7768, 5374);
            text = Swap(text, 7778, 5390);
            text = Swap(text, 7788, 5406);
            text = Swap(text, 7798, 5422);
            text = Swap(text, 7808, 5438);
            text = Swap(text, 7818, 5454);
            text = Swap(text, 7828, 5470);
            text = Swap(text, 7838, 5486);
            text = Swap(text, 7848, 5502);
            text = Swap(text, 7858, 5518);
            text = Swap(text, 7868, 5534);
            text = Swap(text, 7878, 5550);
            text = Swap(text, 7888, 5566);
            text = Swap(text, 7898, 5582);
            text = Swap(text, 7908, 5598);
            text = Swap(text, 7918, 5614);
            text = Swap(text, 7928, 5630);
            text = Swap(text, 7938, 5646);
            text = Swap(text, 7948, 5662);
            text = Swap(text, 7958, 5678);
            text = Swap(text, 7968, 5694);
            text = Swap(text, 7978, 5710);
            text = Swap(text, 7988, 5726);
            text = Swap(text, 7998, 5742);
            text = Swap(text, 8008, 5758);
            text = Swap(text, 8018, 5774);
            text = Swap(text, 8028, 5790);
            text = Swap(text, 8038, 5806);
            text = Swap(text, 8048, 5822);
            // Mirrors the deletion of 5828 and sits directly before the fourth run into the first
            // run's targets.
            text = Strip(text, 8058);
            // Fourth run into the first run's replacement ids. It uses the same targets in the
            // same order as the run starting at 5838, including the late placement of 2280 and
            // 2306, and it ends at 3828 as that run does.
            text = Swap(text, 8068, 1564);
            text = Swap(text, 8078, 1586);
            text = Swap(text, 8088, 1610);
            text = Swap(text, 8098, 1636);
            text = Swap(text, 8108, 1656);
            text = Swap(text, 8118, 1682);
            text = Swap(text, 8128, 1704);
            text = Swap(text, 8138, 1724);
            text = Swap(text, 8148, 1746);
            text = Swap(text, 8158, 1768);
            text = Swap(text, 8168, 1792);
            text = Swap(text, 8178, 1812);
            text = Swap(text, 8188, 1832);
            text = Swap(text, 8198, 1852);
            text = Swap(text, 8208, 1874);
            text = Swap(text, 8218, 1894);
            text = Swap(text, 8228, 1920);
            text = Swap(text, 8238, 1942);
            text = Swap(text, 8248, 1964);
            text = Swap(text, 8258, 1988);
            text = Swap(text, 8268, 2012);
            text = Swap(text, 8278, 2034);
            text = Swap(text, 8288, 2060);
            text = Swap(text, 8298, 2084);
            text = Swap(text, 8308, 2106);
            text = Swap(text, 8318, 2128);
            text = Swap(text, 8328, 2152);
            text = Swap(text, 8338, 2178);
            text = Swap(text, 8348, 2204);
            text = Swap(text, 8358, 2230);
            text = Swap(text, 8368, 2256);
            text = Swap(text, 8378, 2332);
            text = Swap(text, 8388, 2358);
            text = Swap(text, 8398, 2382);
            text = Swap(text, 8408, 2408);
            text = Swap(text, 8418, 2430);
            text = Swap(text, 8428, 2454);
            text = Swap(text, 8438, 2478);
            text = Swap(text, 8448, 2504);
            text = Swap(text, 8458, 2530);
            text = Swap(text, 8468, 2556);
            text = Swap(text, 8478, 2580);
            text = Swap(text, 8488, 2602);
            text = Swap(text, 8498, 2628);
            text = Swap(text, 8508, 2654);
            text = Swap(text, 8518, 2678);
            text = Swap(text, 8528, 2700);
            text = Swap(text, 8538, 2720);
            text = Swap(text, 8548, 2746);
            text = Swap(text, 8558, 2772);
            text = Swap(text, 8568, 2798);
            text = Swap(text, 8578, 2822);
            text = Swap(text, 8588, 2848);
            text = Swap(text, 8598, 2870);
            text = Swap(text, 8608, 2280);
            text = Swap(text, 8618, 2896);
            text = Swap(text, 8628, 2922);
            text = Swap(text, 8638, 2948);
            text = Swap(text, 8648, 2972);
            text = Swap(text, 8658, 2994);
            text = Swap(text, 8668, 3020);
            text = Swap(text, 8678, 3044);
            text = Swap(text, 8688, 3068);
            text = Swap(text, 8698, 3094);
            text = Swap(text, 8708, 3120);
            text = Swap(text, 8718, 3144);
            text = Swap(text, 8728, 3170);
            text = Swap(text, 8738, 3192);
            text = Swap(text, 8748, 3216);
            text = Swap(text, 8758, 3240);
            text = Swap(text, 8768, 3266);
            text = Swap(text, 8778, 3292);
            text = Swap(text, 8788, 3318);
            text = Swap(text, 8798, 3342);
            text = Swap(text, 8808, 3364);
            text = Swap(text, 8818, 3390);
            text = Swap(text, 8828, 3416);
            text = Swap(text, 8838, 3440);
            text = Swap(text, 8848, 3462);
            text = Swap(text, 8858, 3482);
            text = Swap(text, 8868, 3508);
            text = Swap(text, 8878, 3534);
            text = Swap(text, 8888, 3560);
            text = Swap(text, 8898, 3584);
            text = Swap(text, 8908, 3610);
            text = Swap(text, 8918, 3632);
            text = Swap(text, 8928, 2306);
            text = Swap(text, 8938, 3658);
            text = Swap(text, 8948, 3684);
            text = Swap(text, 8958, 3710);
            text = Swap(text, 8968, 3734);
            text = Swap(text, 8978, 3756);
            text = Swap(text, 8988, 3782);
            text = Swap(text, 8998, 3806);
            text = Swap(text, 9008, 3828);
            // Both final deletions run after every literal swap, so they also remove occurrences
            // that the swaps inserted. Only the regex rewrites below could add these entries back.
            text = Strip(text, 9018);
            text = Strip(text, 9028);
            // The regex steps run last and see the result of every literal step. IgnoreCase makes
            // matching case-insensitive, and Singleline lets '.' match newlines, so a match can
            // span lines. The replacement text from the table is a .NET substitution string, so
            // '$' sequences in it refer to groups instead of being inserted literally. A pattern
            // that fails to parse throws ArgumentException here.
            text = System.Text.RegularExpressions.Regex.Replace(text, Text(9036), Text(9062), System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline);
            // Runs on the output of the previous regex, so its pattern can match text that rewrite
            // inserted.
            text = System.Text.RegularExpressions.Regex.Replace(text, Text(9076), Text(9102), System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline);
            // This is the final rewrite. The static Regex.Replace can reuse parsed patterns from
            // Regex's internal cache, so these three calls need not reparse every time.
            text = System.Text.RegularExpressions.Regex.Replace(text, Text(9116), Text(9142), System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline);
            // If no entry or pattern matched, the returned text is equal to the input.
            return text;
        }

        /// <summary>
        /// Replaces every occurrence of one table entry with another and resolves both ids on each
        /// call. string.Replace throws if the search text is null or empty, so each search id
        /// passed here must name a non-empty entry.
        /// </summary>
        private static string Swap(string text, int searchId, int replacementId)
        {
            // Replacement is ordinal, covers all non-overlapping occurrences and scans left to
            // right. For example, replacing "aa" in "aaa" affects only the first two characters,
            // giving the replacement followed by "a".
            return text.Replace(Text(searchId), Text(replacementId));
        }

        /// <summary>
        /// The deletion form of Swap uses the same ordinal matching with the empty string as
        /// replacement, so only the search id is looked up.
        /// </summary>
        private static string Strip(string text, int searchId)
        {
            // Removing matches can join the surrounding text into a new occurrence, which this
            // single pass leaves in place. For example, deleting "ab" from "aabb" yields "ab".
            return text.Replace(Text(searchId), "");
        }

        /// <summary>
        /// Every id reaches the string table only through this method, and it caches nothing, so
        /// each step makes its own lookup.
        /// </summary>
        private static string Text(int id)
        {
            // Whatever Get returns for an id is used unchanged as search text, replacement text or
            // regex pattern.
            return StringTable.StringLookup.Get(id);
        }
    }
}
