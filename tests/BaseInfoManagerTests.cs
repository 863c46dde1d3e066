/*
 * xUnit builds a new instance for each test, so the constructor recreates the database and every
 * test starts from the same seeded rows. NewLevel and AddCondition build unsaved levels for one
 * fixed project and customer with DocumentType-not-equal conditions. Tests save through one
 * manager and read back through a new BaseInfoManager.
 */
using Rose.AttachFile.BusinessLayer;
using Rose.BaseInfo.BusinessLayer;
using Rose.Common.BusinessLayer.Enums;
using Rose.Stubs.SqlServer;
using System;
using System.Linq;
using Xunit;

namespace Rose.Tests
{
    public class BaseInfoManagerTests
    {
        static readonly Guid ProjectId = new Guid("5a0c3d4e-1f2b-4c6d-8e9f-0a1b2c3d4e5f");

        public BaseInfoManagerTests()
        {
            SqlServerConfiguration.CreateDatabase("BaseInfo.db");
        }

        static PCTLevel NewLevel(BaseInfoManager manager, int purposeOfIssueId, params string[] conditionValues)
        {
            var level = manager.MakePCTLevelInstance();
            level.ProjectID = ProjectId;
            level.CustomerID = new Guid("c1000000-0000-0000-0000-000000000001");
            // One test passes 0 here to leave the purpose of issue unset, and it expects Save to
            // refuse that.
            level.PurposeOfIssueID = purposeOfIssueId;
            foreach (var value in conditionValues)
                AddCondition(level, value);
            return level;
        }

        static void AddCondition(PCTLevel level, string value)
        {
            var condition = level.MakeConditionInstance();
            condition.Feild = ConditionFeild.DocumentType;
            condition.ConditionOprand = ConditionOprand.NotEqual;
            condition.Value = value;
            level.Conditions.Add(condition);
        }

        [Fact]
        public void SaveWritesTheLevelAndItsConditionsWithCreationDates()
        {
            Assert.Empty(NewLevel(new BaseInfoManager(), 1, "Drawing").Save());

            var saved = Assert.Single(new BaseInfoManager().GetPCTLevels());
            var condition = Assert.Single(saved.Conditions);
            Assert.Equal((ConditionFeild.DocumentType, ConditionOprand.NotEqual, "Drawing"), (condition.Feild, condition.ConditionOprand, condition.Value));
            // DateTime.MinValue is an unset DateTime's default, so these checks expect the save to
            // fill in both creation dates.
            Assert.NotEqual(DateTime.MinValue, saved.Entity.CreationDate);
            Assert.NotEqual(DateTime.MinValue, condition.Entity.CreationDate);
        }

        [Fact]
        public void SaveWithoutPurposeOfIssueIsRefusedAndLeavesNothingForALaterSave()
        {
            var manager = new BaseInfoManager();
            Assert.Contains("PurposeOfIssue", Assert.Single(NewLevel(manager, 0, "Drawing").Save()).Message);

            // A valid level saved through the same manager must then be the only level stored and
            // must have no conditions, so neither the refused level nor its Drawing condition may
            // be written later.
            Assert.Empty(NewLevel(manager, 2).Save());
            Assert.Empty(Assert.Single(new BaseInfoManager().GetPCTLevels()).Conditions);
        }

        [Fact]
        public void EditChangesValuesAndDeletesAConditionTakenOut()
        {
            NewLevel(new BaseInfoManager(), 1, "Drawing", "Specification").Save();
            var level = new BaseInfoManager().GetPCTLevels()[0];
            level.PCT = 60;
            // The Save below is expected to delete the Drawing condition's row, keep Specification
            // and add Calculation.
            level.Conditions.RemoveAll(c => c.Value == "Drawing");
            AddCondition(level, "Calculation");
            Assert.Empty(level.Save());

            var saved = new BaseInfoManager().GetPCTLevels()[0];
            Assert.Equal(60, saved.PCT);
            Assert.Equal(new[] { "Calculation", "Specification" }, saved.Conditions.Select(c => c.Value).OrderBy(v => v));
            // Clearing every condition checks the empty case: the save must delete them all.
            saved.Conditions.Clear();
            Assert.Empty(saved.Save());
            Assert.Empty(new BaseInfoManager().GetPCTLevels()[0].Conditions);
        }

        [Fact]
        public void ListsLevelsNewestFirstWithTheirTitles()
        {
            var manager = new BaseInfoManager();
            NewLevel(manager, 1, "Drawing").Save();
            var otherProject = NewLevel(manager, 3);
            otherProject.ProjectID = Guid.NewGuid();
            otherProject.Save();
            NewLevel(manager, 2).Save();

            // With no project argument, the other project's level is counted too, which gives 3.
            Assert.Equal(3, new BaseInfoManager().GetPCTLevels().Count);
            var levels = new BaseInfoManager().GetPCTLevels(ProjectId);
            // Newest first: the purpose 2 level, saved last, comes first, so levels[1] is the
            // first save, which carries the Drawing condition.
            Assert.Equal(new[] { "For Information", "For Approval" }, levels.Select(l => l.PurposeOfIssue));
            Assert.Equal(("Harbour Power Plant", "North Grid Co.", "Drawing"), (levels[1].ProjectName, levels[1].CustomerTitle, levels[1].Conditions.Single().Value));
        }

        [Fact]
        public void Lookups()
        {
            var manager = new BaseInfoManager();
            // Customers are sorted before comparing, so their order is not tested; purposes and
            // document types must come back in the order shown.
            Assert.Equal(new[] { "Bay Consultants", "North Grid Co." }, manager.GetProjectCustommers(ProjectId).Select(c => c.Title).OrderBy(t => t));
            Assert.Equal(new[] { "For Approval", "For Information" }, manager.GetPurposeOfIssues(1).Select(p => p.Title));
            Assert.Equal(new[] { "Calculation", "Drawing", "Specification" }, manager.GetDocumentTypes().Select(d => d.Title));
        }
    }
}
