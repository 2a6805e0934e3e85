/*
 * Exercises child sites and their stored credentials against the shared database: adding, reading,
 * updating, filtering and deleting them. It also checks what the business classes return for IDs
 * that do not exist. A random suffix from a Guid tags SiteNum and SitePas, so filters touch only
 * this run's rows.
 */
using System;
using System.Data;
using EvreTix.BLL;
using EvreTix.Model;
using Xunit;

namespace EvreTix.Tests
{
    [Collection("Database")]
    public class SiteChildrenTests
    {
        public SiteChildrenTests(DatabaseFixture fixture)
        {
        }

        [Fact]
        public void ChildSites_AndTheirCredentials()
        {
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            B_SiteChild sites = new B_SiteChild();
            // The constructor receives ID 0, so the database assigns the key and GetInsert returns
            // it.
            int beijing = sites.GetInsert(new M_SiteChild(0, "BJ-" + tag, "北京分站", "张经理", "010-12345678", "北京市朝阳区", 1));
            int shanghai = sites.GetInsert(new M_SiteChild(0, "SH-" + tag, "上海分站", "李经理", "021-87654321", "上海市浦东新区", 0));
            Assert.True(beijing > 0 && shanghai > beijing);
            M_SiteChild site = sites.GetSelect(shanghai);
            Assert.Equal("上海市浦东新区", site.SiteAdd);
            site.states = 1;
            Assert.True(sites.GetUpdate(site));
            site.Pname = "王经理";
            // With an existing S_ID, InsertUpdate changes that row, while the call below with ID 0
            // adds a new site.
            Assert.True(sites.InsertUpdate(site));
            Assert.Equal("王经理", sites.GetSelect(shanghai).Pname);
            Assert.True(sites.InsertUpdate(new M_SiteChild(0, "GZ-" + tag, "广州分站", "陈经理", "020-1111", "广州市天河区", 0)));
            // Ordered by S_ID, the rows come back in insert order: the third is the site added by
            // InsertUpdate, and the second is the one whose states was set to 1.
            DataTable found = sites.Select_Where("SiteNum LIKE '%-" + tag + "'", "S_ID,SiteName,states", "S_ID");
            Assert.Equal(3, found.Rows.Count);
            Assert.Equal("广州分站", found.Rows[2]["SiteName"].ToString());
            Assert.Equal(1, Convert.ToInt32(found.Rows[1]["states"]));

            B_SitePas pas = new B_SitePas();
            M_SitePas cred = new M_SitePas { S_ID = beijing, SiteIP = "10.0.0.8", SiteAccount = "bj_admin", SitePas = "密钥-" + tag, addTime = new DateTime(2024, 1, 1, 0, 0, 0), endTime = new DateTime(2025, 1, 1, 0, 0, 0), states = 1, PasType = 1, Pas = "pw1" };
            int bjPas = pas.GetInsert(cred);
            // The same credential model is reused for the second site, so both rows share the
            // tagged SitePas value that the later filter counts.
            cred.S_ID = shanghai;
            cred.SiteAccount = "sh_admin";
            int shPas = pas.GetInsert(cred);
            Assert.True(shPas > bjPas);
            // GetSelectSID loads the credential by its site ID rather than by P_ID.
            cred = pas.GetSelectSID(beijing);
            Assert.Equal(bjPas, cred.P_ID);
            Assert.Equal("bj_admin", cred.SiteAccount);
            cred.endTime = new DateTime(2026, 6, 30, 0, 0, 0);
            Assert.True(pas.GetUpdate(cred));
            Assert.Equal(new DateTime(2026, 6, 30, 0, 0, 0), pas.GetSelect(bjPas).endTime);
            cred.Pas = "pw2";
            // Because cred now has P_ID set, InsertUpdate updates the existing row.
            Assert.True(pas.InsertUpdate(cred));
            Assert.Equal("pw2", pas.GetSelect(bjPas).Pas);
            Assert.Equal(2, pas.Select_Where("SitePas='密钥-" + tag + "'", "*", "P_ID").Rows.Count);
            Assert.True(pas.Select_All().Select("P_ID=" + shPas).Length == 1);

            Assert.True(pas.GetDelete(shPas));
            // Once its credential is deleted, the site gives a blank model with P_ID 0.
            Assert.Equal(0, pas.GetSelectSID(shanghai).P_ID);
            Assert.True(pas.Delete_Where("S_ID=" + beijing));
            Assert.Equal(0, pas.GetSelect(bjPas).P_ID);
            Assert.True(sites.GetDelete(beijing));
            // This removes the two remaining sites, which leaves no tagged rows.
            Assert.True(sites.Delete_Where("SiteNum LIKE '%-" + tag + "'"));
            Assert.Empty(sites.Select_Where("SiteNum LIKE '%-" + tag + "'", "*", "").Rows);
        }

        [Fact]
        public void Unknown_GivesBlankModelsAndFalse()
        {
            // A missing ID gives a blank model rather than null, and updates or deletes that touch
            // no row report false.
            Assert.Equal(0, new B_SiteChild().GetSelect(-9).S_ID);
            Assert.Equal("", new B_SiteChild().GetSelect(-9).SiteName);
            Assert.False(new B_SiteChild().GetDelete(-9));
            Assert.False(new B_SiteChild().GetUpdate(new M_SiteChild(-9, "X", "无", "", "", "", 0)));
            Assert.Equal(0, new B_SitePas().GetSelectSID(-9).P_ID);
            Assert.False(new B_SitePas().Delete_Where("S_ID=-9"));
        }
    }
}
