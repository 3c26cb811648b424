/*
 * Checks that GenerationRun.Order puts each factory after the factories its DependsOn names and
 * before those its Before names, whatever the input order. It also checks that a dependency cycle
 * makes Order throw InvalidOperationException. The nested Factory stub carries only a name, a
 * fresh guid and the two guid arrays, and its Create methods return null.
 */
using System;
using System.Linq;
using PELTELOR.ElreVia.Composer;
using Xunit;

namespace ElreVia.Tests.Composer
{
    public class GenerationOrderTests
    {
        private class Factory : IGeneratorFactory2
        {
            public Factory(string name, Guid[] dependsOn, Guid[] before)
            {
                DisplayName = name;
                DependsOn = dependsOn;
                Before = before;
            }

            public IGenerator Create() => null;
            public IGeneratorSettings CreateDefaultSettings() => null;
            public IGeneratorSettingsEditor CreateSettingsEditor() => null;
            public string DisplayName { get; }
            public string DisplayDescription => DisplayName;
            public Guid Guid { get; } = Guid.NewGuid();
            /// <summary>
            /// Settable so the test can add a dependency after the first ordering and close a
            /// cycle.
            /// </summary>
            public Guid[] DependsOn { get; set; }
            public Guid[] Before { get; }
        }

        [Fact]
        public void GeneratorsRunAfterTheirDependenciesAndBeforeThoseTheyName()
        {
            Factory visu = new Factory("A visu", new Guid[0], new Guid[0]);
            Factory std = new Factory("B std", new Guid[0], new Guid[0]);
            Factory ddg = new Factory("C ddg", new[] { std.Guid, Guid.NewGuid() }, new[] { visu.Guid });
            string order = string.Join(",", GenerationRun.Order(new[] { visu, ddg, std }).Select(f => f.DisplayName));
            // The input order is visu, ddg, std. std comes first because ddg depends on it, and
            // visu comes last because ddg names it in Before. The random second guid in ddg's
            // DependsOn matches no factory and does not stop the ordering.
            Assert.Equal("B std,C ddg,A visu", order);

            // std now depends on ddg, which already depends on std, so no order can exist.
            std.DependsOn = new[] { ddg.Guid };
            Assert.Throws<InvalidOperationException>(() => GenerationRun.Order(new[] { visu, ddg, std }));
        }
    }
}
