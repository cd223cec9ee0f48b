namespace Microsoft.Data.ConnectionUI {
	/// <summary>
	/// Provides a standard interface for saving a user specified configuration
	/// using storage mechanism of their choice.
	/// </summary>
	public interface IDataConnectionConfiguration {
		/// <summary>
		/// Called by the DataConnectionDialog to retrieve the last data source selected by the user.
		/// </summary>
		/// <returns>
		/// The string specifying the selected data source; in the form returned by <see cref="IDataConnectionDialog.DataSources"/>
		/// </returns>
		string GetSelectedSource();

		/// <summary>
		/// Called by the <see cref="DataConnectionDialog"/> when the user clicks OK to store the current selection.
		/// </summary>
		/// <param name="provider">
		/// The string specifying the currently selected provider; as returned by <see cref="DataConnectionDialog.SelectedDataProvider"/>
		/// </param>
		void SaveSelectedSource(string provider);

		/// <summary>
		/// Called by <see cref="DataConnectionDialog"/> to retrieve the last selected data provider.
		/// </summary>
		/// <returns>
		/// The string specifying the selected data source; in the form returned by <see cref="IDataConnectionDialog.DataProviders"/>
		/// </returns>
		string GetSelectedProvider();

		/// <summary>
		/// Called by the <see cref="DataConnectionDialog"/> when the user clicks OK to store the current selection.
		/// </summary>
		/// <param name="provider">
		/// The string specifying the currently selected provider; as returned by <see cref="DataConnectionDialog.SelectedDataProvider"/>
		/// </param>
		void SaveSelectedProvider(string provider);
	}
}
