/*
 * Recreates the BaseInfo.db database, then prints the titles of one project's customers, of the
 * purposes of issue for ID 1 and of all document types. It builds a 30% PCT level with a
 * DocumentType equals Drawing condition and saves it without a purpose of issue to print the
 * returned error. It then sets the first purpose found, saves again and lists the project's saved
 * levels through a new manager.
 */
using Rose.AttachFile.BusinessLayer;
using Rose.Common.BusinessLayer.Enums;
using Rose.Stubs.SqlServer;
using System;
using System.Linq;

namespace Rose.Example
{
    class Program
    {
        static void Main()
        {
            SqlServerConfiguration.CreateDatabase("BaseInfo.db");
            var projectId = new Guid("5a0c3d4e-1f2b-4c6d-8e9f-0a1b2c3d4e5f");
            var manager = new BaseInfoManager();
            var customers = manager.GetProjectCustommers(projectId);
            var purposes = manager.GetPurposeOfIssues(1);
            Console.WriteLine("Customers: {0}\nPurposes of issue: {1}\nDocument types: {2}", string.Join(", ", customers.Select(c => c.Title)),
                string.Join(", ", purposes.Select(p => p.Title)), string.Join(", ", manager.GetDocumentTypes().Select(d => d.Title)));

            var level = manager.MakePCTLevelInstance();
            level.ProjectID = projectId;
            level.CustomerID = customers[0].GUID;
            level.PCT = 30;
            var condition = level.MakeConditionInstance();
            condition.Feild = ConditionFeild.DocumentType;
            condition.ConditionOprand = ConditionOprand.Equal;
            condition.Value = "Drawing";
            level.Conditions.Add(condition);
            // Single throws unless Save returns exactly one error, which here is the missing
            // purpose of issue.
            Console.WriteLine("Save refused: " + level.Save().Single().Message);
            level.PurposeOfIssueID = purposes[0].ID;
            level.Save();

            foreach (var saved in new BaseInfoManager().GetPCTLevels(projectId))
                Console.WriteLine("Saved: {0}, {1}, {2}, {3}%, {4}", saved.ProjectName, saved.CustomerTitle, saved.PurposeOfIssue, saved.PCT,
                    string.Join(", ", saved.Conditions.Select(c => c.Feild + " " + c.ConditionOprand + " " + c.Value)));
        }
    }
}
