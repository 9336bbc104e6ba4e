/*
 * Picks a data source protector by element name: "SqlDataSource" gets an SqlDataSourceProtector
 * using the injected converter, and any other name falls back to the base factory.
 */
namespace DevExpress.AspNetCore.Reporting.Native {
	using DevExpress.Web.Internal;

	public class ReportsDataSourceProtectorFactory : DataSourceProtectorFactory {
		public ReportsDataSourceProtectorFactory(ISecureDataConverterBase secureDataConverter)
				: base(secureDataConverter) {
		}

		protected override DataSourceProtector Create(string elementName) {
			if (elementName == "SqlDataSource")
				return new SqlDataSourceProtector(SecureDataConverter);
			return base.Create(elementName);
		}
	}
}
