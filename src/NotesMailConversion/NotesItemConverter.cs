/*
 * Rewrites a piece of text through a fixed, ordered chain of string substitutions, where both the
 * text to find and its replacement are fetched from StringTable.StringLookup by integer key.
 * ReplaceSpecialCharacters applies each substitution to the result of the one before and returns
 * the final string, or null when given null. It keeps no state between calls, so the same input
 * gives the same output as long as the table returns the same strings. Because the chain runs top
 * to bottom, a pair's place in it decides what input it sees and whether later pairs can still
 * change its output.
 */
namespace NotesMailConversion
{
  internal partial class NotesItemConverter
  {
    /// <summary>
    /// Reassigns text once per substitution, so each Replace works on the output of every earlier
    /// line and nothing is matched against the original input. When inserting a new pair, choose
    /// its position with care: place it above a pair whose search text its output contains and that
    /// pair will rewrite it again; place it below and it will not.
    /// </summary>
    private string ReplaceSpecialCharacters(string text)
    {
      // A null input skips every lookup and is returned as null. An empty input passes through all
      // the calls and comes back empty, since there is nothing to match.
      if (text != null)
      {
        // The two-argument string Replace matches ordinally, so case and culture play no part, and
        // it replaces every non-overlapping occurrence, scanning left to right. It throws if the
        // search value is null or empty, so every key used as a first argument must resolve to
        // non-empty text for the method to complete.
        text = text.Replace(StringTable.StringLookup.GetString(1414), StringTable.StringLookup.GetString(1424));
        // Each line is an independent pair: the first key is searched for and the second key is
        // inserted. Because the pairing is positional, swapping the two arguments or two lines
        // changes the output, not just the layout.
        text = text.Replace(StringTable.StringLookup.GetString(36286), StringTable.StringLookup.GetString(3844));
        text = text.Replace(StringTable.StringLookup.GetString(36296), StringTable.StringLookup.GetString(3860));
        text = text.Replace(StringTable.StringLookup.GetString(36306), StringTable.StringLookup.GetString(1446));
        text = text.Replace(StringTable.StringLookup.GetString(36316), StringTable.StringLookup.GetString(3886));
        text = text.Replace(StringTable.StringLookup.GetString(36326), StringTable.StringLookup.GetString(3902));
        text = text.Replace(StringTable.StringLookup.GetString(36336), StringTable.StringLookup.GetString(3918));
        text = text.Replace(StringTable.StringLookup.GetString(36346), StringTable.StringLookup.GetString(1488));
        text = text.Replace(StringTable.StringLookup.GetString(36356), StringTable.StringLookup.GetString(1468));
        text = text.Replace(StringTable.StringLookup.GetString(36366), StringTable.StringLookup.GetString(3954));
        text = text.Replace(StringTable.StringLookup.GetString(36376), StringTable.StringLookup.GetString(3970));
        // The search keys jump to another range here while the chain continues unbroken. The key
        // values carry no ordering of their own; only the line order sets when each substitution
        // runs.
        text = text.Replace(StringTable.StringLookup.GetString(6888), StringTable.StringLookup.GetString(3986));
        text = text.Replace(StringTable.StringLookup.GetString(6898), StringTable.StringLookup.GetString(4002));
        text = text.Replace(StringTable.StringLookup.GetString(6908), StringTable.StringLookup.GetString(4018));
        text = text.Replace(StringTable.StringLookup.GetString(6918), StringTable.StringLookup.GetString(4034));
        text = text.Replace(StringTable.StringLookup.GetString(6928), StringTable.StringLookup.GetString(4050));
        text = text.Replace(StringTable.StringLookup.GetString(6938), StringTable.StringLookup.GetString(4066));
        text = text.Replace(StringTable.StringLookup.GetString(36386), StringTable.StringLookup.GetString(4082));
        text = text.Replace(StringTable.StringLookup.GetString(7048), StringTable.StringLookup.GetString(4242));
        text = text.Replace(StringTable.StringLookup.GetString(7058), StringTable.StringLookup.GetString(4258));
        text = text.Replace(StringTable.StringLookup.GetString(7068), StringTable.StringLookup.GetString(1506));
        text = text.Replace(StringTable.StringLookup.GetString(7078), StringTable.StringLookup.GetString(1524));
        text = text.Replace(StringTable.StringLookup.GetString(7088), StringTable.StringLookup.GetString(4304));
        // From here through the pair using key 9008, both the search keys and the replacement keys
        // step up together line by line. When editing inside this run, check that each search key
        // still sits beside its own replacement, since a one-line slip shifts every pair after it.
        text = text.Replace(StringTable.StringLookup.GetString(8038), StringTable.StringLookup.GetString(36396));
        text = text.Replace(StringTable.StringLookup.GetString(8048), StringTable.StringLookup.GetString(36412));
        text = text.Replace(StringTable.StringLookup.GetString(8058), StringTable.StringLookup.GetString(36428));
        text = text.Replace(StringTable.StringLookup.GetString(8068), StringTable.StringLookup.GetString(36444));
        text = text.Replace(StringTable.StringLookup.GetString(8078), StringTable.StringLookup.GetString(36460));
        text = text.Replace(StringTable.StringLookup.GetString(8088), StringTable.StringLookup.GetString(36476));
        text = text.Replace(StringTable.StringLookup.GetString(8098), StringTable.StringLookup.GetString(36492));
        text = text.Replace(StringTable.StringLookup.GetString(8108), StringTable.StringLookup.GetString(36508));
        text = text.Replace(StringTable.StringLookup.GetString(8118), StringTable.StringLookup.GetString(36524));
        text = text.Replace(StringTable.StringLookup.GetString(8128), StringTable.StringLookup.GetString(36540));
        text = text.Replace(StringTable.StringLookup.GetString(8138), StringTable.StringLookup.GetString(36556));
        text = text.Replace(StringTable.StringLookup.GetString(8148), StringTable.StringLookup.GetString(36572));
        text = text.Replace(StringTable.StringLookup.GetString(8158), StringTable.StringLookup.GetString(36588));
        text = text.Replace(StringTable.StringLookup.GetString(8168), StringTable.StringLookup.GetString(36604));
        text = text.Replace(StringTable.StringLookup.GetString(8178), StringTable.StringLookup.GetString(36620));
        text = text.Replace(StringTable.StringLookup.GetString(8188), StringTable.StringLookup.GetString(36636));
        text = text.Replace(StringTable.StringLookup.GetString(8198), StringTable.StringLookup.GetString(36652));
        text = text.Replace(StringTable.StringLookup.GetString(8208), StringTable.StringLookup.GetString(36668));
        text = text.Replace(StringTable.StringLookup.GetString(8218), StringTable.StringLookup.GetString(36684));
        text = text.Replace(StringTable.StringLookup.GetString(8228), StringTable.StringLookup.GetString(36700));
        text = text.Replace(StringTable.StringLookup.GetString(8238), StringTable.StringLookup.GetString(36716));
        text = text.Replace(StringTable.StringLookup.GetString(8248), StringTable.StringLookup.GetString(36732));
        text = text.Replace(StringTable.StringLookup.GetString(8258), StringTable.StringLookup.GetString(36748));
        text = text.Replace(StringTable.StringLookup.GetString(8268), StringTable.StringLookup.GetString(36764));
        text = text.Replace(StringTable.StringLookup.GetString(8278), StringTable.StringLookup.GetString(36780));
        text = text.Replace(StringTable.StringLookup.GetString(8288), StringTable.StringLookup.GetString(36796));
        text = text.Replace(StringTable.StringLookup.GetString(8298), StringTable.StringLookup.GetString(36812));
        text = text.Replace(StringTable.StringLookup.GetString(8308), StringTable.StringLookup.GetString(36828));
        text = text.Replace(StringTable.StringLookup.GetString(8318), StringTable.StringLookup.GetString(36844));
        text = text.Replace(StringTable.StringLookup.GetString(8328), StringTable.StringLookup.GetString(36860));
        text = text.Replace(StringTable.StringLookup.GetString(8338), StringTable.StringLookup.GetString(36876));
        text = text.Replace(StringTable.StringLookup.GetString(8348), StringTable.StringLookup.GetString(36892));
        text = text.Replace(StringTable.StringLookup.GetString(8358), StringTable.StringLookup.GetString(36908));
        text = text.Replace(StringTable.StringLookup.GetString(8368), StringTable.StringLookup.GetString(36924));
        text = text.Replace(StringTable.StringLookup.GetString(8378), StringTable.StringLookup.GetString(36940));
        text = text.Replace(StringTable.StringLookup.GetString(8388), StringTable.StringLookup.GetString(36956));
        // This pair passes an empty literal as the replacement, so every occurrence of the
        // looked-up text is deleted rather than swapped. The text shrinks by the match length
        // times the number of hits; for example, three hits of a two-character match remove six
        // characters.
        text = text.Replace(StringTable.StringLookup.GetString(8398), "");
        text = text.Replace(StringTable.StringLookup.GetString(8408), StringTable.StringLookup.GetString(36972));
        text = text.Replace(StringTable.StringLookup.GetString(8418), StringTable.StringLookup.GetString(36988));
        text = text.Replace(StringTable.StringLookup.GetString(8428), StringTable.StringLookup.GetString(37004));
        text = text.Replace(StringTable.StringLookup.GetString(8438), StringTable.StringLookup.GetString(37020));
        text = text.Replace(StringTable.StringLookup.GetString(8448), StringTable.StringLookup.GetString(37036));
        text = text.Replace(StringTable.StringLookup.GetString(8458), StringTable.StringLookup.GetString(37052));
        text = text.Replace(StringTable.StringLookup.GetString(8468), StringTable.StringLookup.GetString(37068));
        text = text.Replace(StringTable.StringLookup.GetString(8478), StringTable.StringLookup.GetString(37084));
        text = text.Replace(StringTable.StringLookup.GetString(8488), StringTable.StringLookup.GetString(37100));
        text = text.Replace(StringTable.StringLookup.GetString(8498), StringTable.StringLookup.GetString(37116));
        text = text.Replace(StringTable.StringLookup.GetString(8508), StringTable.StringLookup.GetString(37132));
        text = text.Replace(StringTable.StringLookup.GetString(8518), StringTable.StringLookup.GetString(37148));
        text = text.Replace(StringTable.StringLookup.GetString(8528), StringTable.StringLookup.GetString(37164));
        text = text.Replace(StringTable.StringLookup.GetString(8538), StringTable.StringLookup.GetString(37180));
        text = text.Replace(StringTable.StringLookup.GetString(8548), StringTable.StringLookup.GetString(37196));
        text = text.Replace(StringTable.StringLookup.GetString(8558), StringTable.StringLookup.GetString(37212));
        text = text.Replace(StringTable.StringLookup.GetString(8568), StringTable.StringLookup.GetString(37228));
        text = text.Replace(StringTable.StringLookup.GetString(8578), StringTable.StringLookup.GetString(37244));
        text = text.Replace(StringTable.StringLookup.GetString(8588), StringTable.StringLookup.GetString(37260));
        text = text.Replace(StringTable.StringLookup.GetString(8598), StringTable.StringLookup.GetString(37276));
        text = text.Replace(StringTable.StringLookup.GetString(8608), StringTable.StringLookup.GetString(37292));
        text = text.Replace(StringTable.StringLookup.GetString(8618), StringTable.StringLookup.GetString(37308));
        text = text.Replace(StringTable.StringLookup.GetString(8628), StringTable.StringLookup.GetString(37324));
        text = text.Replace(StringTable.StringLookup.GetString(8638), StringTable.StringLookup.GetString(37340));
        text = text.Replace(StringTable.StringLookup.GetString(8648), StringTable.StringLookup.GetString(37356));
        text = text.Replace(StringTable.StringLookup.GetString(8658), StringTable.StringLookup.GetString(37372));
        text = text.Replace(StringTable.StringLookup.GetString(8668), StringTable.StringLookup.GetString(37388));
        text = text.Replace(StringTable.StringLookup.GetString(8678), StringTable.StringLookup.GetString(37404));
        text = text.Replace(StringTable.StringLookup.GetString(8688), StringTable.StringLookup.GetString(37420));
        text = text.Replace(StringTable.StringLookup.GetString(8698), StringTable.StringLookup.GetString(37436));
        // Every call runs all 128 Replace scans over the whole text and makes 252 table lookups,
        // because only four replacements are literals, however short the input is or however few
        // matches it holds.
        text = text.Replace(StringTable.StringLookup.GetString(8708), StringTable.StringLookup.GetString(37452));
        text = text.Replace(StringTable.StringLookup.GetString(8718), StringTable.StringLookup.GetString(37468));
        text = text.Replace(StringTable.StringLookup.GetString(8728), StringTable.StringLookup.GetString(37484));
        text = text.Replace(StringTable.StringLookup.GetString(8738), StringTable.StringLookup.GetString(37500));
        text = text.Replace(StringTable.StringLookup.GetString(8748), StringTable.StringLookup.GetString(37516));
        text = text.Replace(StringTable.StringLookup.GetString(8758), StringTable.StringLookup.GetString(37532));
        text = text.Replace(StringTable.StringLookup.GetString(8768), StringTable.StringLookup.GetString(37548));
        text = text.Replace(StringTable.StringLookup.GetString(8778), StringTable.StringLookup.GetString(37564));
        text = text.Replace(StringTable.StringLookup.GetString(8788), StringTable.StringLookup.GetString(37580));
        text = text.Replace(StringTable.StringLookup.GetString(8798), StringTable.StringLookup.GetString(37596));
        text = text.Replace(StringTable.StringLookup.GetString(8808), StringTable.StringLookup.GetString(37612));
        text = text.Replace(StringTable.StringLookup.GetString(8818), StringTable.StringLookup.GetString(37628));
        text = text.Replace(StringTable.StringLookup.GetString(8828), StringTable.StringLookup.GetString(37644));
        text = text.Replace(StringTable.StringLookup.GetString(8838), StringTable.StringLookup.GetString(37660));
        text = text.Replace(StringTable.StringLookup.GetString(8848), StringTable.StringLookup.GetString(37676));
        text = text.Replace(StringTable.StringLookup.GetString(8858), StringTable.StringLookup.GetString(37692));
        text = text.Replace(StringTable.StringLookup.GetString(8868), StringTable.StringLookup.GetString(37708));
        text = text.Replace(StringTable.StringLookup.GetString(8878), StringTable.StringLookup.GetString(37724));
        text = text.Replace(StringTable.StringLookup.GetString(8888), StringTable.StringLookup.GetString(37740));
        text = text.Replace(StringTable.StringLookup.GetString(8898), StringTable.StringLookup.GetString(37756));
        text = text.Replace(StringTable.StringLookup.GetString(8908), StringTable.StringLookup.GetString(37772));
        text = text.Replace(StringTable.StringLookup.GetString(8918), StringTable.StringLookup.GetString(37788));
        text = text.Replace(StringTable.StringLookup.GetString(8928), StringTable.StringLookup.GetString(37804));
        text = text.Replace(StringTable.StringLookup.GetString(8938), StringTable.StringLookup.GetString(37820));
        text = text.Replace(StringTable.StringLookup.GetString(8948), StringTable.StringLookup.GetString(37836));
        text = text.Replace(StringTable.StringLookup.GetString(8958), StringTable.StringLookup.GetString(37852));
        text = text.Replace(StringTable.StringLookup.GetString(8968), StringTable.StringLookup.GetString(37868));
        text = text.Replace(StringTable.StringLookup.GetString(8978), StringTable.StringLookup.GetString(37884));
        text = text.Replace(StringTable.StringLookup.GetString(8988), StringTable.StringLookup.GetString(37900));
        text = text.Replace(StringTable.StringLookup.GetString(8998), StringTable.StringLookup.GetString(37916));
        text = text.Replace(StringTable.StringLookup.GetString(9008), StringTable.StringLookup.GetString(37932));
        // This search key and the next one map to the same replacement key, so once both lines
        // have run, the two source forms are indistinguishable in the output and the mapping
        // cannot be reversed.
        text = text.Replace(StringTable.StringLookup.GetString(37948), StringTable.StringLookup.GetString(1530));
        text = text.Replace(StringTable.StringLookup.GetString(37970), StringTable.StringLookup.GetString(1530));
        // This deletion runs after the two merges above, so it removes any match those
        // replacements produced as well as matches present in the input.
        text = text.Replace(StringTable.StringLookup.GetString(37988), "");
        // This line and the next again funnel two different search keys into the one replacement
        // key 9266, so an occurrence of either search text ends up as that same text.
        text = text.Replace(StringTable.StringLookup.GetString(9018), StringTable.StringLookup.GetString(9266));
        text = text.Replace(StringTable.StringLookup.GetString(9258), StringTable.StringLookup.GetString(9266));
        // The chain ends with two deletions, so they see the output of every substitution above
        // and strip matching text wherever it came from. Moving them earlier would let later
        // replacements reintroduce what they remove.
        text = text.Replace(StringTable.StringLookup.GetString(37998), "");
        text = text.Replace(StringTable.StringLookup.GetString(38010), "");
      }
      // Returns the fully rewritten string, or the null input unchanged; a caller that passes null
      // gets null back and has to handle it.
      return text;
    }
  }
}
