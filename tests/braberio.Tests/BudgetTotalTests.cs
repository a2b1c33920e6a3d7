/*
 * Checks the total_budget report route. The test confirms the reports Swagger document lists it,
 * and that one fixed body posted to it comes back as a PDF or a workbook holding its rows. The
 * body's two data rows have different topic_type values: the PDF check looks for Library books and
 * the workbook check for Road repair.
 */
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace braberio.Tests
{
    public class BudgetTotalTests : IClassFixture<ReportClient>
    {
        private readonly ReportClient client;
        /// <summary>
        /// The amounts include a fraction, 500.5, so the PDF check also shows the decimal part
        /// appears as posted.
        /// </summary>
        private static readonly object body = new
        {
            government_budget = 1500.5m,
            income_budget = 200m,
            data = new[]
            {
                new { topic_type = 1, row_no = "1", list = "Road repair", budget_amount = 1000m },
                new { topic_type = 2, row_no = "2", list = "Library books", budget_amount = 500.5m }
            }
        };

        public BudgetTotalTests(ReportClient client)
        {
            this.client = client;
        }

        [Fact]
        public async Task Swagger_document_lists_the_report_routes()
        {
            var swagger = await client.CreateClient().GetStringAsync("/swagger/reports/swagger.json");
            // The literal {type} is the route template's placeholder for the output format.
            Assert.Contains("/reports/total_budget/{type}", swagger);
        }

        [Fact]
        public async Task Total_budget_as_pdf_shows_its_rows()
        {
            var (contentType, file) = await client.Post("/reports/total_budget/pdf", body);
            Assert.Equal("application/pdf", contentType);
            // Every PDF file starts with %PDF, so this checks that the bytes are a PDF before its
            // text is searched.
            Assert.StartsWith("%PDF", ReportClient.Text(file));
            Assert.Contains("Library books | 500.5", ReportClient.Text(file));
        }

        [Fact]
        public async Task Total_budget_as_xlsx_holds_its_rows()
        {
            var (contentType, file) = await client.Post("/reports/total_budget/xlsx", body);
            Assert.Equal("application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", contentType);
            Assert.Contains(ReportClient.Sheet(file).CellsUsed(), c => c.GetString() == "Road repair");
        }
    }
}
