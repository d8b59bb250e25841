namespace NL
{
	using System.Collections.Generic;
	using System.Windows.Forms;
	using WealthLab;
	using System.Drawing;


	/// <summary>
	/// Tree of data sources, each with its symbols as child nodes; a source node's Tag holds its
	/// DataSource.
	/// </summary>
	public class DataSourceTreeView : TreeView
	{
		private ImageList _imgList = new ImageList();
    private Dictionary<string, int> _imgIndexes = new Dictionary<string, int>();

		public DataSourceTreeView()
		{            
      ImageList imgList = new ImageList();
      imgList.ImageSize = new Size(16, 16);
      imgList.TransparentColor = Color.Fuchsia;

      // Keeps the selected node highlighted when the tree loses focus.
      HideSelection = false;
		}

    /// <summary>
    /// Loads sources from the Data folder under the user app data path, with on-demand updates
    /// turned off.
    /// </summary>
    private DataSourceManager GetDataSourceManager()
    {
      DataSourceManager dsm = new DataSourceManager();
      dsm.RootPath = Application.UserAppDataPath + @"\Data\";
      dsm.OnDemandUpdatesEnabled = false;

      return dsm;
    }

    /// <summary>
    /// Rebuilds the glyph list and keys each glyph's index by provider FriendlyName. A repeated
    /// FriendlyName makes Dictionary.Add throw.
    /// </summary>
    private void SetImages(DataSourceManager dataSourceManager)
    {
      _imgList.Images.Clear();
      _imgIndexes.Clear();

      int i = 0;
      foreach (StaticDataProvider sdp in dataSourceManager.Providers)
      {
        // Fuchsia pixels in the glyph become transparent.
        _imgList.Images.Add((sdp as HistoricalProvider).Glyph, Color.Fuchsia);
        _imgIndexes.Add((sdp as HistoricalProvider).FriendlyName, i);

        i++;
      }
    }

		/// <summary>
		/// Main method that shows all data sources
		/// </summary>
		public void ShowDataSources()
		{
      // remove any data sources items
      Nodes.Clear();

      // initialize data source manager
      // data sources will be loaded from the base application data folder
      DataSourceManager dataSourceManager = GetDataSourceManager();

      // Images must exist before nodes look up their indexes.
      SetImages(dataSourceManager);
      StateImageList = _imgList;

			// iterate through each data souce and create its node
      foreach (DataSource dataSource in dataSourceManager.DataSources)
      {
        // add node for each data source
        TreeNode node = new TreeNode();
        node.Text = dataSource.Name;
        node.Tag = dataSource;

        try
        {
          // A provider with no glyph entry, or one that is not a HistoricalProvider, throws here,
          // and the node is added without a state image.
          node.StateImageIndex = _imgIndexes[(dataSource.Provider as HistoricalProvider).FriendlyName];
        }
        catch
        {}

        Nodes.Add(node);

				// iterate through each symbol and add it to its parent node
        foreach (string symbol in dataSource.Symbols)
          node.Nodes.Add(symbol);
      }
		}

	}
	
}
