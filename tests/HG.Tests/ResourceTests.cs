/*
 * The tests read what the built assemblies carry and compare it with names built in code. They
 * check the MP3 resource names in the MisaNia resource assembly, the WPF resource keys in
 * HG.g.resources, the value of HgAssemblyVersionAttribute, and the technical-support texts
 * BSLocale returns for several languages.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using Belnonor;
using MisaNia;
using Xunit;

namespace HG.Tests
{
    /// <summary>
    /// The resources the program loads at start, read from the built assemblies.
    /// </summary>
    public class ResourceTests
    {
        [Fact]
        public void EverySoundTheStartExtractsIsEmbeddedInMisaNia()
        {
            // The names App.CreateMediaPlayer asks for: Init134Data's 14 prefixes (the last one
            // stopping at 4) and Init9Data's EE01-EE09.
            var prefixes = new[] { "AA", "BB", "CC", "DD", "FF", "GG", "HH", "II", "JJ", "KK", "LL", "MM", "NN", "PP" };
            var names = new List<string>();
            // Thirteen prefixes get 01 to 10 and PP, at i == 13, gets 01 to 04, giving 134 names.
            // For example, i = 0 and j = 1 give Ns + ".Sounds.a1.AA01.mp3", because {2:00} pads to
            // two digits.
            for (var i = 0; i < 14; i++)
                for (var j = 1; j <= (i == 13 ? 4 : 10); j++)
                    names.Add(string.Format("{0}.Sounds.a1.{1}{2:00}.mp3", BelnonorResourceAssembly.Ns, prefixes[i], j));
            for (var i = 1; i < 10; i++)
                names.Add(string.Format("{0}.Sounds.e1.EE{1:00}.mp3", BelnonorResourceAssembly.Ns, i));

            var embedded = BelnonorResourceAssembly.Assembly.GetManifestResourceNames();
            // The count guards the expected list itself. Except then keeps only the expected names
            // that are not embedded, so extra resources in the assembly do not fail the test.
            Assert.Equal(134 + 9, names.Count);
            Assert.Empty(names.Except(embedded));
        }

        [Fact]
        public void TheImagesOfAppsListsAreCompiledIntoHG()
        {
            var paths = new List<string>();
            for (var i = 1; i <= 134; i++) paths.Add(string.Format("Images/134_index_set/{0:000}.png", i));
            for (var i = 1; i < 10; i++) paths.Add(string.Format("Images/9_index_set/9{0}.png", i));
            // This gives 53 images, rate_left 02 to 54; the space in the name is written %20, the
            // escaped form used in the resource key.
            for (var i = 2; i < 55; i++) paths.Add(string.Format("Images/left_rate/rate_left%20{0:00}.png", i));
            for (var i = 1; i < 8; i++) paths.Add(string.Format("Images/watch/watch_{0}.png", i));
            foreach (var side in new[] { "L", "R" })
                for (var i = 1; i < 10; i++) paths.Add(string.Format("Images/L_R_Graph/{0}_{1:000}.png", side, i));
            paths.AddRange(new[] { "center_L_On", "center_L_Rollover", "center_R_On", "center_R_Rollover", "center_LRLeave" }
                .Select(name => "Images/" + name + ".png"));

            var assembly = typeof(HgAssemblyVersionAttribute).Assembly;
            var keys = new HashSet<string>();
            // A WPF build puts compiled Resource items into the HG.g.resources stream, and
            // ResourceReader lists its entries.
            using (var reader = new ResourceReader(assembly.GetManifestResourceStream("HG.g.resources")))
                foreach (DictionaryEntry entry in reader)
                    keys.Add((string)entry.Key);

            // The keys in g.resources are lowercase, so each path is lowercased before it is
            // looked up.
            Assert.All(paths, p => Assert.Contains(p.ToLowerInvariant(), keys));
        }

        [Fact]
        public void HGCarriesTheVersionTheStartReads()
        {
            var attributes = typeof(HgAssemblyVersionAttribute).Assembly.GetCustomAttributes(typeof(HgAssemblyVersionAttribute), false);

            // Indexing [0] needs the attribute to be present; without it, the lookup throws and
            // the test fails.
            Assert.Equal("1.2", ((HgAssemblyVersionAttribute)attributes[0]).Version);
        }

        [Fact]
        public void TechSupportTextsFollowTheLanguageAndFallBackToPortuguese()
        {
            Assert.Equal("TECHNICAL SUPPORT", new BSLocale("EN").BsTechSupportTechSupport());
            Assert.Equal("Send", new BSLocale("EN").BsTechSupportSendButton());
            // DE and a null language both give the Portuguese text, while ES gives a text of its
            // own.
            Assert.Equal(new BSLocale("PT").BsTechSupportSendSuccessMsg(), new BSLocale("DE").BsTechSupportSendSuccessMsg());
            Assert.Equal(new BSLocale("PT").BsTechSupportName(), new BSLocale(null).BsTechSupportName());
            Assert.NotEqual(new BSLocale("PT").BsTechSupportName(), new BSLocale("ES").BsTechSupportName());
        }
    }
}
