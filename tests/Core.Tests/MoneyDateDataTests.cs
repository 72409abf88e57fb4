/*
 * Checks the VAT arithmetic, the counting of business days, the building of a DataTable from
 * objects, paging over a query and the date format of the JSON serializer. Each check uses small
 * fixed inputs whose results can be worked out by hand.
 */
using System;
using System.Linq;
using Core.Extensions;
using Core.Util;
using Xunit;

namespace Core.Tests
{
    public class MoneyDateDataTests
    {
        [Fact]
        public void VatAtRateSeven()
        {
            // At rate 7, ExcludeVAT takes the VAT out of a gross amount, 107 × 100 / 107 = 100;
            // GetVAT gives the VAT inside it, 107 − 100 = 7; CalculateVAT gives the VAT on a net
            // amount, 100 × 7 / 100 = 7.
            Assert.Equal(100m, 107m.ExcludeVAT(7));
            Assert.Equal(7m, 107m.GetVAT(7));
            Assert.Equal(7m, 100m.CalculateVAT(7));
        }

        [Fact]
        public void BusinessDaysSkipTheWeekend()
        {
            var friday = new DateTime(2026, 12, 11, 9, 0, 0);
            // From a Friday to the Tuesday after it, the working dates are that Friday and the
            // Monday, so the end date is left out.
            Assert.Equal(new[] { friday, friday.AddDays(3) }, BusinessDays.GetWorkingDates(friday, friday.AddDays(4)));
            Assert.Equal(4, BusinessDays.GetAllDates(friday, friday.AddDays(4)).Count());
            // From that Monday to the Monday a week later, counting Monday through Friday gives 5.
            Assert.Equal(5, BusinessDays.CountWorkingDays(friday.AddDays(3), friday.AddDays(10)));
            // When start and end are equal there are no dates.
            Assert.Empty(BusinessDays.GetAllDates(friday, friday));
            Assert.False(friday.AddDays(1).WorkingDay());
        }

        private class Row
        {
            public string Name { get; set; }
            public int? Count { get; set; }
        }

        [Fact]
        public void ToDataTableMakesAColumnForEachProperty()
        {
            var table = new[] { new Row { Name = "a", Count = 2 }, new Row { Name = "b" } }.ToDataTable();
            // A nullable int property gets a plain int column.
            Assert.Equal(typeof(int), table.Columns["Count"].DataType);
            Assert.Equal(2, table.Rows[0]["Count"]);
            Assert.Equal("b", table.Rows[1]["Name"]);
            // A null value is stored as DBNull.
            Assert.Equal(DBNull.Value, table.Rows[1]["Count"]);
        }

        [Fact]
        public void PaginatedListPages()
        {
            var source = Enumerable.Range(0, 45).AsQueryable();
            // Page indexes start at 0; with 45 items and 20 per page, TotalPages is 45 / 20
            // rounded up, which is 3.
            var first = new PaginatedList<int>(source, 0, 20);
            Assert.Equal(Enumerable.Range(0, 20), first);
            Assert.Equal((45, 3, false, true), (first.TotalCount, first.TotalPages, first.HasPreviousPage, first.HasNextPage));
            var middle = new PaginatedList<int>(source, 1, 20);
            Assert.Equal(Enumerable.Range(20, 20), middle);
            Assert.True(middle.HasPreviousPage && middle.HasNextPage);
            var last = new PaginatedList<int>(source, 2, 20);
            // The last page holds only the 5 items that are left.
            Assert.Equal(Enumerable.Range(40, 5), last);
            Assert.False(last.HasNextPage);
            // A page past the end is empty rather than an error.
            Assert.Empty(new PaginatedList<int>(source, 5, 20));
        }

        private class Stamp
        {
            public DateTime When { get; set; }
        }

        [Fact]
        public void SerializerWritesMicrosoftDatesAndReadsThemBack()
        {
            var when = new DateTime(2020, 1, 2, 3, 4, 5, DateTimeKind.Utc);
            var json = CustomJavaScriptSerializer.Serialize(new Stamp { When = when });
            // The date is written as milliseconds since the Unix epoch inside \/Date()\/, and
            // reading it back gives an equal DateTime.
            Assert.Equal("{\"When\":\"\\/Date(1577934245000)\\/\"}", json);
            Assert.Equal(when, CustomJavaScriptSerializer.Deserialize<Stamp>(json).When);
        }
    }
}
