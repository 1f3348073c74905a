/*
 * Edits, saves and previews a compiled-help project from a Windows Forms window: one tree holds
 * the contents topics, another the index, and a list holds extra files. ProjectFilePath is the
 * shared state: while it is empty, UpdateControlStates disables the project commands, and
 * ToRelativePath and ToAbsolutePath leave paths unchanged. isDirty tracks unsaved edits and feeds
 * the window title. Saving writes the project file first, then the contents and index files beside
 * it, each built by walking its tree recursively with the shared nodeDepth counter. Loading a
 * project goes through ResetDocument, which clears every tree, list and field and empties the
 * path.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Media;
using System.Collections.Specialized;

public sealed partial class MainForm : Form
{
    public string FilePath(){ return ProjectFilePath; }
    /// <summary>
    /// Setting the path also refreshes which project commands are enabled and the title. An empty
    /// string returns the window to its no-project state.
    /// </summary>
    public void SetFilePath( string e )
    {
    	ProjectFilePath = e;
    	UpdateControlStates();
    }
    /// <summary>
    /// True only when there are edits and the project already has a file. A new, never-saved
    /// document with edits reports false.
    /// </summary>
    private bool HasUnsavedChanges(){ if(  isDirty && ProjectFilePath != string.Empty ) return true; return false; }
    /// <summary>
    /// Returns early when the flag already has the requested value, so the title is rebuilt only
    /// when the state actually flips.
    /// </summary>
    private void SetDirty( bool e )
    {
        if( isDirty == e ) return;

        isDirty = e;
        UpdateTitle();
    }
    /// <summary>
    /// All the listed commands share a single flag: every one is enabled when a project path is set
    /// and disabled when it is empty. The title is rebuilt at the end so the file name matches the
    /// new path.
    /// </summary>
    private void UpdateControlStates()
    {
    	bool state = ( ProjectFilePath == string.Empty ) ? false : true ;
    	saveProjectButton.Enabled = state;
    	saveMenuItem.Enabled = state;
    	addPagesButton.Enabled = state;
    	addNodeButton.Enabled = state;
    	bookmarkListMenuItem.Enabled = state;
    	browserRedoMenuItem.Enabled = state;
    	processRefreshMenuItem.Enabled = state;
    	addListFilesButton.Enabled = state;
    	addFolderMenuItem.Enabled = state;
    	compileButton.Enabled = state;
    	openChmButton.Enabled = state;
    	compileMenuItem.Enabled = state;
    	openChmMenuItem.Enabled = state;
    	reloadProjectButton.Enabled = state;
    	UpdateTitle();
    }
    /// <summary>
    /// With path C:\help\guide.electron-chm and unsaved edits, the title becomes "CHM Creator
    /// &lt;version&gt; - guide.electron-chm (editado*)". With no path, only the product name and
    /// version appear, even if isDirty is set.
    /// </summary>
    protected void UpdateTitle()
    {
    	this.Text = @"CHM Creator " + this.ProductVersion + (( ProjectFilePath == string.Empty ) ? string.Empty : " - " + Path.GetFileName( ProjectFilePath )) + ( ProjectFilePath != string.Empty && isDirty ? @" (editado*)" : string.Empty );
    }
    /// <summary>
    /// The setup order matters. SetFilePath(empty) disables the project commands before any event
    /// handlers are attached. ResetDocument must run before the saved compiler path and window
    /// rectangle are restored. SetDirty(false) runs after all initialisation so that field changes
    /// made during setup do not count as edits. A file given on the command line is loaded last,
    /// once the window is fully prepared.
    /// </summary>
    private void HandleFormLoad( object sender, EventArgs e )
    {
        // Creo un sub-árbol de contenido
        ProjectTree.SetSelectedForeColor( Color.FromArgb( 0, 255, 0 ) );
        // Both trees report drops through MarkChanged, so dragging nodes counts as an edit.
        ProjectTree.SetSelectedBackColor( Color.FromArgb( 20, 20, 20 ) );
        ProjectTree.SetDropHandler( new DropHandler( MarkChanged ) );
        ProjectTree.RootText = "[Temas de Ayuda]";

        // Creo un árbol para el índice
        OutlineTree.SetSelectedForeColor( Color.FromArgb( 80, 80, 230 ) );
        OutlineTree.SetSelectedBackColor( Color.FromArgb( 255, 255, 255 ) );
        OutlineTree.SetDropHandler( new DropHandler( MarkChanged ) );
        OutlineTree.RootText = "[Índice]";

        // Preparo el foco y control de cambios
        FontText.Text = "Tahoma";
        PresetCombo.SelectedIndex = 23;
        LevelCombo.SelectedIndex = 0;
        LanguageCombo.SelectedIndex = 0;
        this.SetFilePath( string.Empty );

    	// Eventos del árbol de contenidos
    	ProjectTree.AfterLabelEdit += new NodeLabelEditEventHandler( this.HandleLabelEdit );
        ProjectTree.AddSelectionChanged( this.HandleNodeSelected );
        OutlineTree.AddSelectionChanged( this.HandleIndexNodeSelected );

        // Drag&Drop
        FileList.AllowDrop = true;
        this.MinimumSize = new Size( 705, 505 );

        // Inicializo el ComboBox para el tipo de índice
    	toolStripZoomCombo.Items.Add( @"Normal" );
    	toolStripZoomCombo.Items.Add( "Conmutador" );
    	toolStripZoomCombo.SelectedIndex = 0;

    	// instanciación por adelantado para aumentar la velocidad
    	aboutWindow = new SplashForm();
    	// Reading Handle forces each pre-built window to create its native handle now, so showing
    	// it later is faster. The value itself is discarded.
    	IntPtr h;
    	h = aboutWindow.Handle;
    	OptionsPanel = new FlagOptionsForm();
        OptionsPanel.Owner = this;
    	h = OptionsPanel.Handle;
    	OutputForm = new LogForm();
        OutputForm.Owner = this;
    	h = OutputForm.Handle;

        // Inicializo el panel para seleccionar el tema de la ayuda
    	this.ResetDocument();
    	// A failure to read the stored compiler path is shown in a message box and does not stop
    	// the window from loading.
    	this.LoadCompilerPath();

    	// Preparo el panel de opciones de configuración
    	this.RestoreWindowRectangle();
        // Owner is assigned a second time here, after RestoreWindowRectangle has run.
        OptionsPanel.Owner = this;
        // The options panel is reset only after RestoreWindowRectangle has run.
        OptionsPanel.OnResetClick( this, EventArgs.Empty );

    	ConsoleTool = new ExternalProcess();
        ConsoleTool.SetTargetPath( @"Conjunto de iconos con licencia GNU/LGPL" );

        // Control de cambios
        this.SetDirty( false );

        // Asigno el comando del Shell al activarme
        if( commandLineArgs.Length > 0 )
            LoadTextFile( commandLineArgs[ 0 ] );
    }
    /// <summary>
    /// Rebuilds the recent-files menu from the stored list. Each entry is wired to OpenRecentFile.
    /// </summary>
    private void PopulateRecentFiles()
    {
        System.Collections.Specialized.StringCollection scc = RecentFiles.LoadList();
        RecentFiles.PopulateMenu( scc, recentMenu, this.OpenRecentFile );
    }
    /// <summary>
    /// Menu entries carry the file path as their text. The current document is reset and replaced
    /// only if AskToSaveChanges allows it. A null sender does nothing.
    /// </summary>
    private void OpenRecentFile( object sender, EventArgs e )
    {
        if( sender != null )
        {
            ToolStripLabel clickedItem = ( ToolStripLabel ) sender;

            if( !AskToSaveChanges() ) return;

            this.ResetDocument();
            LoadTextFile( clickedItem.Text );
        }
    }
    /// <summary>
    /// The menu is repopulated whether the user confirms, declines or an error occurs, so it always
    /// reflects the stored list.
    /// </summary>
    private void ConfirmClearRecentFiles( object sender, EventArgs e )
    {
        try
        {
            DialogResult dr = MessageBox.Show(  @"¿Realmente desea vaciar esta lista?"
                                              , Application.ProductName
                                              , MessageBoxButtons.YesNo
                                              , MessageBoxIcon.Warning
                                              , MessageBoxDefaultButton.Button2  );
            if( dr == DialogResult.Yes ) RecentFiles.ClearEntries();
        }
        catch( Exception ex ){ ShowErrorBox( ex ); }
        this.PopulateRecentFiles();
    }
    private void HandleIndexNodeSelected( object sender, EventArgs e )
    {
        this.RefreshSelectionDetails();
    }
    private void HandleNodeSelected( object sender, EventArgs e )
    {
        this.RefreshNodeDetails();
    }
    /// <summary>
    /// Only the first stored value is used. An empty result leaves the executable path field
    /// unchanged.
    /// </summary>
    private void LoadCompilerPath()
    {
    	try
        {
            string[] sf = SettingsStore.LoadValues( Strings.DecodeString( -90805401 ) );
            if( sf.Length > 0 ) ExecutablePathText.Text = sf[ 0 ];
    	}
        catch( Exception ex ){ ShowErrorBox( ex ); }
    }
    /// <summary>
    /// The event's Label is null when the edit is cancelled, so only a real rename updates the
    /// title box and marks the project changed.
    /// </summary>
    private void HandleLabelEdit( object sender, NodeLabelEditEventArgs e )
    {
        if( e.Label != null )
        {
            secondInputTextBox.Text = e.Label;

            if( !isDirty )  this.SetDirty(true);
        }
    }
    /// <summary>
    /// The pick-entry button is enabled only when exactly one node is selected. With no focused
    /// node the detail fields are cleared and the open button is disabled. Otherwise the node's
    /// text and stored path are shown, and a preview is attempted.
    /// </summary>
    private void RefreshNodeDetails()
    {
    	contentsPickEntryButton.Enabled = ( ProjectTree.GetSelectedNodes().Count == 1 )   ?  true : false ;
        TreeNode tn = ProjectTree.GetFocusedNode();
        if( tn == null )
        {
            secondInputTextBox.Text = string.Empty;
            inputTextBox.Text = string.Empty;
            openButton.Enabled = false;
            return;
        }

        secondInputTextBox.Text = tn.Text;
    	inputTextBox.Text = tn.Name;
        openButton.Enabled = true;
        this.PreviewSelectedNode( this, EventArgs.Empty );
    }
    /// <summary>
    /// Adds the chosen HTML files as leaf nodes. They go under the focused node when there is one,
    /// otherwise at the tree root, and each is registered through AddFileEntry. The location and
    /// name checks run only when the project has a path.
    /// </summary>
    private void AddFilesFromDialog( object sender, EventArgs e )
    {
        string[] fileNames;
        OpenFileDialog ofd = new OpenFileDialog();
        ofd.CheckFileExists = true;
        ofd.Filter = @"Archivos HTML (*.html)|*.html";
        ofd.FilterIndex = 0;
        ofd.Multiselect = true;
        ofd.RestoreDirectory = false;
        ofd.InitialDirectory = ( ProjectFilePath == string.Empty ) ? string.Empty : Path.GetDirectoryName( ProjectFilePath );

        if( ofd.ShowDialog() == DialogResult.OK )
        {
            if( FilePath() != string.Empty )
            {
                // Compruebo que se cumplan las recomendaciones de Microsoft
                string root = Path.GetDirectoryName( FilePath() );
                // advert records a file name containing '#' or '&'. cit records an extension other
                // than .htm or .html.
                bool advert = false;
                // The check uses the dialog's FileName against the project directory. A file
                // outside that directory cancels the whole addition.
                if( !ofd.FileName.StartsWith( root ) )
                {
                    MessageBox.Show(  "El archivo seleccionado queda fuera del directorio en el que\n"
                                    + "se ha creado este proyecto. Por favor, mueva el archivo o\n"
                                    + "mueva el proyecto a: " + root
                                    , Application.ProductName + ": Aviso"
                                    , MessageBoxButtons.OK
                                    , MessageBoxIcon.Warning );
                    return;
                }

                bool cit = false;
                // The scan stops early once both problems have been seen. For example, with a.txt
                // and b#.html, cit is set on the first file and the loop breaks on the second.
                // Each warning then lets the user abort.
                foreach( string fileName in ofd.FileNames )
                {
                    if( Path.GetExtension( fileName ) != ".htm"
                        && Path.GetExtension( fileName ) != ".html" )
                    {
                        cit = true;
                        if( advert ) break;
                    }
                    if( Path.GetFileName( fileName ).Contains( '#' ) || Path.GetFileName( fileName ).Contains( '&' ) )
                    {
                        advert = true;
                        if( cit ) break;
                    }
                }

                if( cit )
                {
                    DialogResult dr = MessageBox.Show(  "Uno o más de los archivos seleccionados NO\n"
                                                      + "están marcados como archivos HTML. Recomiendo\n"
                                                      + "encarecidamente que los vuelva a copiar de tal \n"
                                                      + "forma que se adhieran a las recomendaciones de\n"
                                                      + "Microsoft.\n\nDesea continuar ahora?"
                                                      , Application.ProductName + ": Aviso"
                                                      , MessageBoxButtons.YesNo
                                                      , MessageBoxIcon.Warning
                                                      , MessageBoxDefaultButton.Button2 );
                    if( dr == DialogResult.No ) return;
                }

                if( advert )
                {
                    DialogResult dr = MessageBox.Show(  "Uno o más de los archivos seleccionados contienen\n"
        	                                          + "caracteres '&' o '#'. Recomiendo encarecidamente que\n"
        	                                          + "los renombre de tal forma que se adhieran a las\n"
        	                                          + "recomendaciones de Microsoft.\n\nDesea continuar ahora?"
     	                                              , Application.ProductName + ": Aviso"
     	                                              , MessageBoxButtons.YesNo
     	                                              , MessageBoxIcon.Warning
     	                                              , MessageBoxDefaultButton.Button2 );
                    if( dr == DialogResult.No ) return;
                }
            }
            fileNames = ofd.FileNames;

            // The project is marked changed before any node is added. A cancelled dialog returns
            // without reaching the tree code.
            MarkChanged( this, e );
        }
        else return;

        TreeNode curTn = ProjectTree.GetFocusedNode();
        // scc is shared by reference with AddFileEntry across every file added in this call.
        StringCollection scc = this.CollectCheckedPaths( false, false, true );
        if( curTn == null )
        {
        	for( int i = 0; i < fileNames.Length; i++ )
            {
        		string fileName = fileNames[ i ];

                TreeNode tn = new TreeNode( Path.GetFileName( fileName ) );
                // Node Name holds the path relative to the project directory, and node Text holds
                // the bare file name. Image 2 marks a leaf page.
                tn.Name = ToRelativePath(  fileName );
                tn.ImageIndex = 2;
                tn.SelectedImageIndex = 2;
                ProjectTree.Nodes.Add( tn );

                this.AddFileEntry( fileName, true, ref scc );
            }
            TreeNode ctn = ProjectTree.Nodes[ ProjectTree.Nodes.Count - 1 ];
            ctn.EnsureVisible();
            ProjectTree.SetSelectedNode( ctn );
        }
        else
        {
        	for( int i = 0; i < fileNames.Length; i++ )
            {
                string fileName = fileNames[ i ];

                TreeNode tn = new TreeNode( Path.GetFileName( fileName ) );
                tn.Name = ToRelativePath(  fileName );
                tn.ImageIndex = 2;
                tn.SelectedImageIndex = 2;
                curTn.Nodes.Add( tn );
                // The parent takes image 0, the collapsed-folder image that HandleBeforeCollapse
                // also uses, because it now has children.
                curTn.ImageIndex = 0;
                curTn.SelectedImageIndex = 0;

                this.AddFileEntry( fileName, true, ref scc );
    	    }
            TreeNode ctn = curTn.Nodes[ curTn.Nodes.Count - 1 ];
            ctn.EnsureVisible();
            ProjectTree.SetSelectedNode( ctn );
        }
    }
    /// <summary>
    /// Marks the project changed only once, when the tree reports a change and the project is not
    /// already dirty.
    /// </summary>
    private void HandleTreeChanged( object sender, EventArgs e )
    {
        if( ProjectTree.HasChanged() && !isDirty ) this.SetDirty( true );
    }
    private void HandleBeforeSelect( object sender, TreeViewCancelEventArgs e )
    {
    }
    /// <summary>
    /// Image 1 is the expanded-folder image. HandleBeforeCollapse restores image 0.
    /// </summary>
    private void HandleBeforeExpand( object sender, TreeViewCancelEventArgs e )
    {
        TreeNode tn = e.Node;
        if( tn != null )
        {
            tn.ImageIndex = 1;
            tn.SelectedImageIndex = 1;
        }
    }
    private void HandleBeforeCollapse( object sender, TreeViewCancelEventArgs e )
    {
        TreeNode tn = e.Node;
        if( tn != null )
        {
            tn.ImageIndex = 0;
            tn.SelectedImageIndex = 0;
        }
    }
    private void HandleAfterSelect( object sender, TreeViewEventArgs e )
    {
    	this.RefreshNodeDetails();
    }
    /// <summary>
    /// Works only while the preview tab, index 1, is shown. The node's relative Name is resolved
    /// against the project directory, and the browser is navigated only if that file exists. Any
    /// exception is ignored, so a bad path simply leaves the previous page displayed.
    /// </summary>
    private void PreviewSelectedNode( object sender, EventArgs e )
    {
    	if( MainTabs.SelectedIndex == 1 )
    	{
    		// Pestaña de la vista previa

			// Obtengo el nombre del archivo

            TreeNode tn = ProjectTree.GetFocusedNode();
            if( tn == null )
                return;
    		string fileName = tn.Name;
    		if( fileName.Contains( '/' ) )
    		{
    		    // Forward slashes in stored names are turned into backslashes before the path is
    		    // combined.
    		    fileName = fileName.Replace( '/', '\\' );
    		}
    		// Skips reloading when the same page is already shown. ResetDocument clears
    		// lastPreviewedFile so the first preview after a reset always loads.
    		if( fileName == lastPreviewedFile ) return;
    		// Carga el fichero
			try
			{
			    string fileToLoad = Path.Combine( Path.GetDirectoryName( FilePath() ), fileName );
    			// The existence check uses the path without its anchor. The browser still receives
    			// the full path including the anchor, so a name like page.htm#part scrolls to that
    			// part.
    			string realFileName = HtmlLinkUtil.StripAnchor( fileToLoad );
    			if( File.Exists( realFileName ) )
    			{
            		browser.Url = new Uri( fileToLoad );
                    lastPreviewedFile = fileName;
    			}
			}
			catch( Exception ) { }
    	}
    }
    /// <summary>
    /// A Yes answer to the save prompt saves the current project, No discards its changes, and
    /// Cancel aborts. After a file name is chosen, the document is cleared, the new path is set and
    /// an initial save writes the empty project before it is added to the recent list.
    /// </summary>
    private void NewProject( object sender, EventArgs e )
    {
        DialogResult dr;
        if( this.HasUnsavedChanges() )
        {
            dr = MessageBox.Show(  "El proyecto ha cambiado desde la última vez\n"
                                 + "que fue guardado. Desea guardar los cambios\n"
                                 + "ahora?"
                                 , Application.ProductName + ": Aviso"
                                 , MessageBoxButtons.YesNoCancel
                                 , MessageBoxIcon.Question
                                 , MessageBoxDefaultButton.Button1 );
            if( dr == DialogResult.Yes )
            {
                HandleSave( this, EventArgs.Empty );
            }
            else if( dr == DialogResult.Cancel ) return;
        }

        // Obtengo el nombre de archivo
        SaveFileDialog sfd = new SaveFileDialog();
        sfd.AddExtension = true;
        sfd.CheckFileExists = false;
        sfd.CheckPathExists = true;
        sfd.CreatePrompt = false;
        sfd.DefaultExt = @"electron-chm";
        sfd.Filter = @"Proyectos de Electron-CHM (*.electron-chm)|*.electron-chm";
        sfd.FilterIndex = 0;
        sfd.OverwritePrompt = true;
        sfd.InitialDirectory = FilePath();
        sfd.Title = "Guardar proyecto de Electron-CHM";

        if( sfd.ShowDialog() != DialogResult.OK ) return;

        // Inicializo el sistema
        this.ResetDocument();
        this.SetFilePath( sfd.FileName );
        HandleSave( this, EventArgs.Empty );
        RecentFiles.AddRecent( sfd.FileName );
    }
    /// <summary>
    /// Selections are cleared before the nodes are removed, so neither tree keeps a reference to a
    /// deleted node. SetFilePath(empty) returns the window to its no-project state. Clearing
    /// lastPreviewedFile lets the next preview load even if the same name is chosen again.
    /// </summary>
    private void ResetDocument()
    {
        ProjectTree.GetSelectedNodes().Clear();
        ProjectTree.SetSelectedNode( null );
        OutlineTree.GetSelectedNodes().Clear();
        OutlineTree.SetSelectedNode( null );
        this.SetFilePath( string.Empty );
        lastPreviewedFile = string.Empty;

        HomePageText.Text = string.Empty;
        ProjectTree.Nodes.Clear();
        OutlineTree.Nodes.Clear();
        FileList.Items.Clear();
        IncludePathText.Text = string.Empty;
        ContentsFileText.Text = string.Empty;
        ProjectNameText.Text = string.Empty;
        IndexFileText.Text = string.Empty;
        NameText.Text = "Páginas de inicio";
        secondInputTextBox.Text = string.Empty;
        inputTextBox.Text = string.Empty;
        detailValueTextBox.Text = string.Empty;
        detailTextBox.Text = string.Empty;

        // When a page is loaded, the browser is blanked by opening a new empty document and the
        // window is repainted.
        if( browser.Document != null )
        {
            browser.Document.OpenNew(true);
            this.Refresh();
        }
    }
    private void HandleSave( object sender, EventArgs e )
    {
    	this.SaveDocument( false );
    }
    /// <summary>
    /// With no project path, the user is asked for a file name and cancelling aborts the save. When
    /// saveas is true, only the project file is written, not the contents and index files.
    /// </summary>
    private void SaveDocument( bool saveas )
    {
        // Obtengo el nombre de archivo
        string fileName = string.Empty;
        SaveFileDialog sfd;
        if( this.FilePath() == string.Empty )
        {
            sfd = new SaveFileDialog();
            sfd.Filter = @"Archivos comprimidos de ayuda de Microsoft® HTML (*.chm)|*.chm";
            sfd.FilterIndex = 0;
            sfd.RestoreDirectory = false;
            if( sfd.ShowDialog() == DialogResult.OK )
            {
                fileName = sfd.FileName;
            }else return;
        }else fileName = FilePath();

        // CAMPOS OBLIGATORIOS: Para evitar en la medida de lo posible los errores
    	string fn = Path.GetFileNameWithoutExtension( fileName );
    	if( IncludePathText.Text.Trim() == string.Empty ) IncludePathText.Text = fn + ".chm";
    	if( ProjectNameText.Text.Trim() == string.Empty ) ProjectNameText.Text = fn + ".chm";
    	if( ContentsFileText.Text.Trim() == string.Empty ) ContentsFileText.Text = fn + ".hhc";
    	if( IndexFileText.Text.Trim() == string.Empty ) IndexFileText.Text = fn + ".hhk";

    	// Obtengo el nombre del directorio de trabajo
		string rootDir = Path.GetDirectoryName( fileName );

		// Llamo a las funciones generadoras
		bool written = WriteSettingsFile( fileName );
		// The contents and index files are written into the same directory as the project file.
		if( !saveas ) this.WriteContentsFile( rootDir );
		if( !saveas ) this.WriteIndexFile( rootDir );
        // The path and clean state are set only after the writes. The writers catch their own
        // errors, so the path is set even when one of them failed; the project stays changed
        // when its own file could not be written.
        this.SetFilePath( fileName );
        if( written ) this.SetDirty( false );
    }
    /// <summary>
    /// Writes the index file from OutlineTree. FileMode.Create overwrites any existing file. Errors
    /// are shown in a message box and switch the window to the Error tab instead of propagating.
    /// The finally block closes the writer and the stream in every case.
    /// </summary>
    private void WriteIndexFile( string rootDir )
    {
        StreamWriter sw = null;
        FileStream fs = null;
        try
        {
            // IndexFileText, the index file, supplies the file name here.
            string file = Path.Combine( rootDir, IndexFileText.Text );
            fs = new FileStream( file, FileMode.Create, FileAccess.Write, FileShare.Read );
            sw = new StreamWriter( fs, System.Text.Encoding.Default, 10000 );
            sw.WriteLine( "<!DOCTYPE HTML PUBLIC \"-//IETF//DTD HTML//EN\">" );
            sw.WriteLine( "<HTML>"  );
            sw.WriteLine( "<HEAD>"  );

            sw.WriteLine( "<!-- NetHelp Converter v. " + this.ProductVersion + "\">" );

            sw.WriteLine( "<!-- Sitemap 1.0 -->" );
            sw.WriteLine( "</HEAD>" );
            sw.WriteLine( "<BODY>"  );
            sw.WriteLine( "<object type=\"text/site properties\">" );
            sw.WriteLine( Strings.DecodeString( -90806344 ) );
            sw.WriteLine( "</OBJECT>" );

            // vamos a recorrer las carpetas principales del índice
            TreeNodeCollection etnc = OutlineTree.Nodes;
            // nodeDepth must be 0 before the top call so that the outermost list is written
            // without indentation.
            nodeDepth = 0;
            this.WriteNodeTreeWithNames( ref etnc, ref sw );

            sw.WriteLine( "</BODY>"  );
            sw.WriteLine( "</HTML>" );
        }
        catch( Exception ex ){ MessageBox.Show( ex.Message, "Excepción durante la generación del archivo .hhk", MessageBoxButtons.OK, MessageBoxIcon.Warning ); MainTabs.SelectTab( "Error" ); }
        finally
        {
            if( sw != null )
            {
                sw.Close();
                sw.Dispose();
            }
            if( fs != null )
            {
                fs.Close();
                fs.Dispose();
            }
            GC.Collect();
        }
    }
    /// <summary>
    /// Writes the contents file from ProjectTree, with the same overwrite, error handling and
    /// cleanup as WriteIndexFile. Text and background colours are written only when they differ
    /// from black and white.
    /// </summary>
    private void WriteContentsFile( string rootDir )
    {
        StreamWriter sw = null;
        FileStream fs = null;
        try
        {
            // ContentsFileText, the contents file, supplies the file name here.
            string file = Path.Combine( rootDir, ContentsFileText.Text );
            fs = new FileStream( file, FileMode.Create, FileAccess.Write, FileShare.Read );
            sw = new StreamWriter( fs, System.Text.Encoding.Default, 10000 );
            sw.WriteLine( "<!DOCTYPE HTML PUBLIC \"-//IETF//DTD HTML//EN\">" );
            sw.WriteLine( "<HTML>"  );
            sw.WriteLine( "<HEAD>"  );

            sw.WriteLine( "<!-- NetHelp Converter v. " + this.ProductVersion + "\">" );

            sw.WriteLine( "<!-- Sitemap 1.0 -->" );
            sw.WriteLine( "</HEAD>" );
            sw.WriteLine( "<BODY>"  );
            sw.WriteLine( "<object type=\"text/site properties\">" );
            sw.WriteLine( Strings.DecodeString( -90806782 ) + LanguageCombo.SelectedItem.ToString() + "\">" );
            if( ForegroundColorButton.BackColor != Color.Black ) sw.WriteLine( "    <param name=\"Text color\" value=\"" + this.ToHexColor( ForegroundColorButton.BackColor ) + "\">" );
            if( BackgroundColorButton.BackColor != Color.White ) sw.WriteLine( "    <param name=\"Background color\" value=\"" + this.ToHexColor( BackgroundColorButton.BackColor ) + "\">" );

            // The checked entries' values are OR-ed into one mask and written as 8 lowercase hex
            // digits. For example, checked values 0x1 and 0x20 give 0x21, written as "00000021".
            // The mask is reset before the second list is processed.
            uint flags = 0u;
            int count = OptionsPanel.attributeList.Items.Count;
            for( int i = 0; i < count; i++ )
            {
                object item = OptionsPanel.attributeList.Items[ i ];
                if( OptionsPanel.attributeList.GetItemChecked( i ) ) flags |= ( ( LabeledValue ) item ).GetValue();
            }
            sw.WriteLine( Strings.DecodeString( -90806643 ) + flags.ToString( @"X8" ).ToLower() + "\">" );

            flags = 0u;
            count = OptionsPanel.extraFlagList.Items.Count;
            for( int i = 0; i < count; i++ )
            {
                object item = OptionsPanel.extraFlagList.Items[ i ];
                if( OptionsPanel.extraFlagList.GetItemChecked( i ) ) flags |= ( ( LabeledValue ) item ).GetValue();
            }
            sw.WriteLine( Strings.DecodeString( -90806606 ) + flags.ToString( @"X8" ).ToLower() + "\">" );

            sw.WriteLine( Strings.DecodeString( -90806943 ) );
            sw.WriteLine( Strings.DecodeString( -90806999 ) );
            sw.WriteLine( "</OBJECT>" );

            // vamos a recorrer las carpetas principales del índice
            TreeNodeCollection etnc = ProjectTree.Nodes;
            // The contents tree uses the same nodeDepth reset as the index writer before its
            // top-level call.
            nodeDepth = 0;
            this.WriteNodeTree( ref etnc, ref sw );

            sw.WriteLine( "</BODY>"  );
            sw.WriteLine( "</HTML>" );
        }
        catch( Exception ex ){ MessageBox.Show( ex.Message, "Excepción durante la generación del archivo .hhc", MessageBoxButtons.OK, MessageBoxIcon.Warning ); MainTabs.SelectTab( "Error" ); }
        finally
        {
            if( sw != null )
            {
                sw.Close();
                sw.Dispose();
            }
            if( fs != null )
            {
                fs.Close();
                fs.Dispose();
            }
            GC.Collect();
        }
    }
    /// <summary>
    /// Writes the project file at file. Any exception is shown and switches to the Error tab
    /// instead of propagating; false then tells SaveDocument that the write failed.
    /// </summary>
    private bool WriteSettingsFile( string file )
    {
        StreamWriter sw = null;
        FileStream fs = null;
        try
        {
            fs = new FileStream( file, FileMode.Create, FileAccess.Write, FileShare.Read );
            sw = new StreamWriter( fs, System.Text.Encoding.Default, 10000 );

            // Encabezado del proyecto
            sw.WriteLine();
            // The project file is plain sectioned text, written with the system default encoding.
            // Boolean options are written as Yes or No through ToSettingText.
            sw.WriteLine(  "[OPTIONS]" );
            sw.WriteLine();
            sw.WriteLine( Strings.DecodeString( -90809856 ) );

            sw.WriteLine( "Auto Index="      + this.ToSettingText( EnableOptionECheck.Checked ) );
            sw.WriteLine( "Binary Index="    + this.ToSettingText( EnableOptionBCheck.Checked ) );
            sw.WriteLine( "Full-text search="+ this.ToSettingText( EnableOptionCCheck.Checked ) );

            sw.WriteLine( @"Title=" + ProjectNameText.Text );
            sw.WriteLine( @"Compiled file=" + IncludePathText.Text );
            if( UseAltNameCheck.Checked ) sw.WriteLine( @"Contents file=" + ContentsFileText.Text );
            sw.WriteLine( @"Index file=" + IndexFileText.Text );
            sw.WriteLine( @"Auto Index=" + this.ToSettingText( EnableOptionDCheck.Checked ) );
            // Combo items are stored as strings and the text is passed through StripMarker. A null
            // selection makes the cast yield null, and the exception this causes is caught by the
            // handler below.
            sw.WriteLine( @"Index Title=" + this.StripMarker( ( string ) PresetCombo.SelectedItem ) );
            sw.WriteLine( @"Default topic=" + NameText.Text );
            sw.WriteLine( @"Home=" + this.ToRelativePath( HomePageText.Text ) );

            sw.WriteLine( "[INFOTYPES]" );
            sw.WriteLine( "Font=" + FontText.Text + "," + this.TakeFirstField( ( string ) LevelCombo.SelectedItem ) );
            sw.WriteLine( "Flat=" + this.ToSettingText( EnableOptionACheck.Checked ) );
            // Apartado CONFIG [Obligatorio]
            sw.WriteLine( "[CONFIG]" );
            sw.WriteLine( "[UNKNOWN]" );
            sw.WriteLine( "[COMPATIBILITY]" );
            sw.WriteLine( "1.1" );

            // Apartado FILES [Obligatorio]
            sw.WriteLine();
            sw.WriteLine( "[FILES]" );
            // sc collects every path already written, across the contents tree, the index tree and
            // the extra file list, so each path appears only once under [FILES].
            StringCollection sc = new StringCollection();
            TreeNodeCollection tnc;

            // Pasamos a escribir los archivos del índice de contenido
            tnc = ProjectTree.Nodes;
            int j = tnc.Count;
            for( int i = 0; i < j; i++ )
            {
                TreeNode tn = tnc[ i ];
                this.CollectNodeNames( ref tn, ref sw, ref sc );
            }

            // Escribo el índice
            tnc = OutlineTree.Nodes;
            j = tnc.Count;
            for( int i = 0; i < j; i++ )
            {
                TreeNode tn = tnc[ i ];
                this.CollectNodeNames( ref tn, ref sw, ref sc );
            }

            // Me encargo ahora de los archivos extraordinarios
            ListView.ListViewItemCollection lvic = FileList.Items;
            j = lvic.Count;
            for( int i = 0; i < j; i++ )
            {
                // The second column of each list row holds the file path. It is made relative and
                // stripped of its anchor, so the entry matches the way tree nodes were recorded.
                string fileName = lvic[ i ].SubItems[ 1 ].Text;

                // Calculo el nombre de archivo para que contenga la ruta relativa desde el proyecto
                fileName = this.ToRelativePath( fileName );

                // Lo compruebo una vez más
                fileName = HtmlLinkUtil.StripAnchor( fileName );

                // Compruebo que no esté en la colección
                if( !sc.Contains( fileName ) )
            	{
            		sw.WriteLine( fileName );
            		sc.Add( fileName );
            	}
            }
        }
        catch( Exception ex ){ MessageBox.Show( ex.Message, "Excepción durante la generación del archivo .hhp", MessageBoxButtons.OK, MessageBoxIcon.Warning ); MainTabs.SelectTab( "Error" ); return false; }
        finally
        {
            if( sw != null )
            {
                sw.Close();
                sw.Dispose();
            }
            if( fs != null )
            {
                fs.Close();
                fs.Dispose();
            }
            GC.Collect();
        }
        // This line runs only when no exception occurred. The catch block returns false after the
        // finally block has closed the files.
        return true;
    }
    /// <summary>
    /// Walks a node and then its children depth-first. Each non-empty relative path without its
    /// anchor is added once to sc. Nodes with an empty name are skipped, but their children are
    /// still visited. A null writer collects names without writing anything.
    /// </summary>
    private void CollectNodeNames( ref TreeNode tn, ref StreamWriter sw, ref StringCollection sc )
    {
    	// Esta función será llamada recursivamente
        string fileName = ToRelativePath( tn.Name );

        // Lo compruebo una vez más
        fileName = HtmlLinkUtil.StripAnchor( fileName );

        // Compruebo que no esté en la colección
        if( fileName != string.Empty && !sc.Contains( fileName ) )
    	{
    		if( sw != null ) sw.WriteLine( fileName );
    		sc.Add( fileName );
    	}

        // Revisamos el árbol de contenido
        TreeNodeCollection tnc = tn.Nodes;
        int j = tnc.Count;
        if( j > 0 )
        {
            for( int i = 0; i < j; i++ )
            {
                TreeNode ttn = tnc[ i ];

                this.CollectNodeNames( ref ttn, ref sw, ref sc );
            }
        }
    }
    /// <summary>
    /// Writes a nested list of sitemap objects. Tracing indentation: the top call writes &lt;UL&gt;
    /// at column 0 and its items at 2 spaces. A child list's &lt;UL&gt; is indented by 2 spaces,
    /// its items by 4, and its &lt;/UL&gt; goes back to 2 spaces.
    /// </summary>
    private void WriteNodeTree( ref TreeNodeCollection tnc, ref StreamWriter sw )
    {
        // Para la selección de espacios
        int i;
        // nodeDepth is the shared nesting depth for the recursion and each level indents by
        // two spaces. Callers reset it to 0 before the top call. Every increment here is matched
        // by the decrement after the loop.
        for( i = 0; i < nodeDepth; i++ ) sw.Write( "  " );
        sw.WriteLine( @"<UL>" );
        nodeDepth++;

        int j = tnc.Count;
        if( j > 0 )
        {
            for( int k = 0; k < j; k++ )
            {
                TreeNode tn = tnc[ k ];

                // Para la selección de espacios
                string space = string.Empty;
                for( i = 0; i < nodeDepth; i++ ) space += "  ";

                // Escribir a disco
                sw.Write( space ); sw.WriteLine( @"<LI> <OBJECT type=""text/sitemap"">" );
                sw.Write( space + "  " ); sw.WriteLine( @"<param name=""Name"" value=""" + HtmlLinkUtil.EncodeLinkText( tn.Text ) + @""">" );

                 //Añado la ruta correcta
                string tnn = tn.Name;
                // The Local entry is written only when the node has a path. Nodes without one
                // produce a heading entry with just a Name.
                if( tn.Name != string.Empty )
                {
                    tnn = ToRelativePath( tnn );
                    if( tnn != string.Empty )
                    {
                        sw.Write( space + "  " ); sw.WriteLine( @"<param name=""Local"" value=""" + tnn + @""">" );
                    }
                }
                sw.Write( space + "  " ); sw.WriteLine( "</OBJECT>" );

                // Ahora realizo la recursividad para sus nodos HIJOS...
                TreeNodeCollection etnc = tn.Nodes;
                if( etnc.Count > 0 )
                {
                    this.WriteNodeTree( ref etnc, ref sw );
                }
            }
        }
        nodeDepth--;

        // Para la selección de espacios
        for( i = 0; i < nodeDepth; i++ ) sw.Write( "  " );
        sw.WriteLine( @"</UL>" );
    }
    /// <summary>
    /// Reverses ReplaceMarkersIn. For example, "a{b" becomes "a\{b" and then returns to "a{b".
    /// </summary>
    private string ReplaceMarkersOut( string text )
    {
        return text.Replace( @"\{", @"{" );
    }
    private string ReplaceMarkersIn( string text )
    {
        return text.Replace( @"{", @"\{" );
    }
    /// <summary>
    /// Same traversal and indentation as WriteNodeTree, but for the index tree. A node without a
    /// path gets a See also entry carrying its own text instead of a Local link.
    /// </summary>
    private void WriteNodeTreeWithNames( ref TreeNodeCollection tnc, ref StreamWriter sw )
    {
        // Para la selección de espacios
        int i;
        for( i = 0; i < nodeDepth; i++ ) sw.Write( "  " );
        sw.WriteLine( @"<UL>" );
        // Same depth bookkeeping as WriteNodeTree. The caller must reset nodeDepth to 0 first.
        nodeDepth++;

        int j = tnc.Count;
        if( j > 0 )
        {
            for( int k = 0; k < j; k++ )
            {
                TreeNode tn = tnc[ k ];

                // Para la selección de espacios
                string space = string.Empty;
                for( i = 0; i < nodeDepth; i++ ) space += "  ";

                // Escribir a disco
                sw.Write( space ); sw.WriteLine( @"<LI> <OBJECT type=""text/sitemap"">" );

                sw.Write( space + "  " ); sw.WriteLine( @"<param name=""Name"" value=""" + HtmlLinkUtil.EncodeLinkText( tn.Text ) + @""">" );

                // Añado la ruta correcta
                string tnn = tn.Name;
                if( tnn != string.Empty )
                {
                    sw.Write( space + "  " ); sw.WriteLine( @"<param name=""Name"" value=""" + HtmlLinkUtil.EncodeLinkText( tn.Text ) + @""">" );
                    tnn = ToRelativePath( tnn );
                }
                else tnn = string.Empty;

                // Añado el nombre del recurso asociado
                sw.Write( space + "  " );
                if( tnn == string.Empty ) sw.WriteLine( @"<param name=""See also"" value=""" + HtmlLinkUtil.EncodeLinkText( tn.Text ) + @""">" );
                else sw.WriteLine( @"<param name=""Local"" value=""" + tnn + @""">" );

                sw.Write( space + "  " ); sw.WriteLine( "</OBJECT>" );

                // Ahora realizo la recursividad para sus nodos HIJOS...
                TreeNodeCollection etnc = tn.Nodes;
                if( etnc.Count > 0 )
                {
                    this.WriteNodeTreeWithNames( ref etnc, ref sw );
                }
            }
        }
        nodeDepth--;

        // Para la selección de espacios
        for( i = 0; i < nodeDepth; i++ ) sw.Write( "  " );
        sw.WriteLine( @"</UL>" );
    }
    /// <summary>
    /// Returns the text before the first comma. "12,bold" gives "12", and text with no comma is
    /// returned whole.
    /// </summary>
    private string TakeFirstField( string titulo )
    {
        string[] a = titulo.Split( new char[] { ',' } );
        return a[ 0 ];
    }
    /// <summary>
    /// Removes every occurrence of the marker text, not just a leading one.
    /// </summary>
    private string StripMarker( string text )
    {
        return text.Replace( "System.String: ", string.Empty );
    }
    /// <summary>
    /// For a project at C:\Proy\p.electron-chm, the path C:\Proy\html\a.htm becomes html\a.htm. The
    /// extra character skipped is the separator after the directory. Paths outside the directory,
    /// and all paths while no project is open, are returned unchanged.
    /// </summary>
    private string ToRelativePath( string fileName )
    {
        if( FilePath() == string.Empty ) return fileName;

        // Esta función comprueba si la ruta en absoluto del nodo está bajo el directorio de trabajo
        string rootDir = Path.GetDirectoryName( FilePath() );

        if( fileName.StartsWith( rootDir ) )
        {
            return fileName.Substring( rootDir.Length + 1 );
        }
        else return fileName;
    }
    /// <summary>
    /// Rooted paths and all paths while no project is open are returned unchanged. An empty string
    /// combines to the project directory itself.
    /// </summary>
    private string ToAbsolutePath( string fileName )
    {
        if( FilePath() == string.Empty ) return fileName;

        if( !Path.IsPathRooted( fileName ) )
        {
            string rootDir = Path.GetDirectoryName( FilePath() );
            fileName = Path.Combine( rootDir, fileName );
        }
        return fileName;
    }
    /// <summary>
    /// Works like ToRelativePath but measures from the directory of texto instead of the project
    /// file. An empty texto returns the path unchanged.
    /// </summary>
    private string ToRelativePathFrom( string fileName, string texto )
    {
        if( texto == string.Empty ) return fileName;

        // Esta función comprueba si la ruta en absoluto del nodo está bajo el directorio de trabajo
        string rootDir = Path.GetDirectoryName( texto );

        if( fileName.StartsWith( rootDir ) )
        {
            return fileName.Substring( rootDir.Length + 1 );
        }
        else return fileName;
    }
    /// <summary>
    /// Packs the colour with red in the lowest byte. For R=0x12, G=0x34, B=0x56 the result is
    /// 0x563412, written as "00563412". ParseHexColor reads this layout back.
    /// </summary>
    private string ToHexColor( Color color )
    {
        return ( ( ( color.B << 16 ) | ( color.G << 8 ) | color.R ) ).ToString( @"X8" );
    }
    /// <summary>
    /// "00563412" parses to 0x563412, giving R=0x12, G=0x34 and B=0x56, which is the inverse of
    /// ToHexColor.
    /// </summary>
    private Color ParseHexColor( string hexcolor )
    {
        int i = Convert.ToInt32( hexcolor, 16 );
        return Color.FromArgb( i & 0xFF, ( i & 0xFF00 ) >> 0x08, ( i & 0xFF0000 ) >> 0x10 );
    }
    private string ToSettingText( bool val )
    {
        if( val ) return "Yes";
        else return "No";
    }
    /// <summary>
    /// Accepts yes or no in any letter case. Any other text triggers Debugger.Break and then
    /// throws, so a malformed project value stops loading.
    /// </summary>
    private bool ParseSettingBool( string text )
    {
        text = text.ToLower();
        if( text == "yes" ) return true;
        else if( text == "no" ) return false;

        Debugger.Break();
        throw new Exception( "Probablemente el archivo .electron-chm está corrupto" );
    }
    /// <summary>
    /// Requires a focused contents node. Its path is stored relative to the project directory and
    /// the project is marked changed.
    /// </summary>
    private void SetHomePage( object sender, EventArgs e )
    {
        if( ProjectTree.GetFocusedNode() == null )
        {
            MessageBox.Show(  "Por favor, seleccione primero un tema del Contenido por el\n"
                            + "que desee empezar a mostrarse cuando el usuario abra la\n"
                            + "ventana de ayuda."
                            , Application.ProductName + ": Información"
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Information  );
            return;
        }

        string fileName = ToRelativePath( ProjectTree.GetFocusedNode().Name );
        HomePageText.Text = fileName;
        this.SetDirty( true );
    }
    /// <summary>
    /// FontText holds "name,size". With no comma the size defaults to 10. The chosen size is
    /// truncated to an integer, so Tahoma at 10.5 is stored as "Tahoma,10".
    /// </summary>
    private void HandleChooseFont( object sender, EventArgs e )
    {
        FontDialog fd = new FontDialog();
        fd.AllowSimulations = true;
        fd.AllowScriptChange = true;
        fd.AllowVectorFonts = true;
        fd.AllowVerticalFonts = true;
        fd.FixedPitchOnly = false;
        fd.FontMustExist = true;
        fd.ShowApply = false;
        fd.ShowEffects = false;
        string[] vf = FontText.Text.Split( new Char [] { ',' } );
        float size = 10;
        if( vf.Length > 1 ) float.TryParse( vf[ 1 ], out size );
        fd.Font = new Font( vf[ 0 ], size );
        fd.ShowHelp = false;
        if( fd.ShowDialog() == DialogResult.OK )
        {
        	FontText.Text = fd.Font.Name + "," + ( ( int ) fd.Font.Size ).ToString();
        }
    }
    /// <summary>
    /// Returns false only when the user agrees to fix the problem; the window then switches to
    /// processTab with the home page field focused. If the user declines or there is no problem, it
    /// returns true.
    /// </summary>
    public bool ValidateHomePage()
    {
    	string fileName = HomePageText.Text.Trim();
    	bool emit = false;
    	byte emittedcause = 0;

    	// An empty value takes precedence as cause 1. It also fails the existence check, because
    	// it resolves to the project directory, but cause 2 is set only when no earlier cause was
    	// recorded.
    	if( fileName == string.Empty ) { emit = true; emittedcause = 1; }
    	if( !File.Exists( this.ToAbsolutePath( fileName ) ) )
    	{ emit = true; if( emittedcause == 0) { emittedcause = 2; } }

    	if( emit )
        {
            DialogResult dr;

            if( emittedcause == 1 )
            {
                dr = MessageBox.Show(  "El archivo de página de inicio está vacío. Esto\n"
                                     + "impedirá la publicación del archivo de ayuda como\n"
                                     + "consecuencia. Configure el valor en el panel de\n"
                                     + "configuración. Quiere reparar el problema ahora?"
                                     , "Página de inicio no establecida"
                                     , MessageBoxButtons.YesNo
                                     , MessageBoxIcon.Warning  );

            }else {
                dr = MessageBox.Show(  "El archivo de página de inicio no existe o ha sido\n"
                                     + "omitido. Esto podría impedir la publicación del\n"
                                     + "archivo de ayuda como consecuencia. Desea reparar\n"
                                     + "el problema ahora?"
                                     , "Página de inicio no definida o inválida"
                                     , MessageBoxButtons.YesNo
                                     , MessageBoxIcon.Warning  );
            }

            if( dr == DialogResult.Yes )
            {
                MainTabs.SelectTab( processTab );
                this.HomePageText.Focus();

                return false;
            }
            else
            {
                return true;
            }
        }
        return true;
    }
}
