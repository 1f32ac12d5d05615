/*
 * Displays evaluated timber data in five views: a rich-text total and four grids, one per
 * measurement type, under a row of tab buttons. The constructor first builds the controls and then
 * places them for landscape or portrait orientation. It sets images from the shared application
 * object and captions from the "Vorschau" configuration section. It then attaches a
 * cell-formatting handler to each grid and one shared key handler to all four grids. That key
 * handler scrolls the visible rows one at a time on the Up and Down arrow keys.
 */
#region Using Directives

using Resco.Controls.SmartGrid;
using Sense;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

#endregion

namespace Rundholz
{
/// <summary>
/// Bildschirmdarstellung aufgequerten Holzes
/// </summary>
public partial class FormEvalDisp : FormKeyb
    {
    private MyButton btTabMantelvermessung;
    private MyButton btTabHoehenvermessung;
    private MyButton btTabSchichtholz;
    private MyButton btTabRundholz;
    private MyButton btTabGesamtsumme;
    private MyButton btAusdruck;
    private MyButton btPreiseingabe;
    private RichTextBox gridGesamtsumme;
    private MyGrid gridRundholz;
    private MyGrid gridSchichtholz;
    private MyGrid gridHoehenvermessung;
    private MyGrid gridMantelvermessung;
    private MyButton btPrev;
    private MyButton btNext;
    public long? lLos=0;
    private MyLabel lbLos;
    private MyLabel lbUeber;
    private MyLabel lbKriterien;
    private MyLabel lbListe;
    private ButtonKeyb btEnde;
    private ButtonKeyb btAnfang;
    private int iPage = 0;
    private int iOrigin = 0;
    private bool m_bInsertLang;
    private bool m_bInsertSchicht;
    private bool m_bInsertHoehe;
    private bool m_bInsertMantel;
    public double dFmRund;
    public long lStkRund;
    public double dLaeRund;
    private double dPreisRund;
    public double dFmSchicht;
    public double dRmSchicht;
    public long lStkSchicht;
    private double dPreisSchicht;
    public double dFmMantel;
    public long lStkMantel;
    private double dPreisMantel;
    public double dFmHoehe;
    public double dRmHoehe;
    public long lStkHoehe;
    private double dPreisHoehe;
    public string strWhereRund;
    public string strWhereSchicht;
    public string strWhereMantel;
    public string strWhereHoehe;
    private System.ComponentModel.IContainer components = null;

    #region consructor & destructor
    /// <summary>
    /// InitializeComponent must run before everything else here, because every following statement
    /// sets bounds, images, texts or events on the controls it creates.
    /// </summary>
    public FormEvalDisp(ClassAppBase app, int theme)
        : base(app, theme)
        {
        InitializeComponent();

        ShowCloseButton = Globals.theApp.bShowClose;

        iconForm.BackgroundImage = Globals.theApp.bmpPrint_preview;
        btAusdruck.ImageDefault = Globals.theApp.bmpPrinter;
        btPreiseingabe.ImageDefault = Globals.theApp.bmpPreiseingabe;

        btPrev.ImageDefault = Globals.theApp.bmpLeft;
        btNext.ImageDefault = Globals.theApp.bmpRight;

        btAusdruck.ImageBackground = Globals.theApp.GetButtonBackground("Ausdruck");
        btPreiseingabe.ImageBackground = Globals.theApp.GetButtonBackground("Preise");

        // Im Landscape-Mode die grid-Koordinaten ändern:
        if (this.theApp.orientation == ClassAppBase.Orientation.Landscape)
            {
            // In landscape the five tabs fill one 1024-pixel row at y = 70: x = 0, 205, 410, 615
            // and 820, with the last tab 204 wide so that 820 + 204 = 1024.
            btTabGesamtsumme.Bounds = new Rectangle(0, 70, 205, 55);
            btTabRundholz.Bounds = new Rectangle(205 , 70, 205, 55);
            btTabSchichtholz.Bounds = new Rectangle(410, 70, 205, 55);
            btTabHoehenvermessung.Bounds = new Rectangle(615, 70, 205, 55);
            btTabMantelvermessung.Bounds = new Rectangle(820, 70, 204, 55);

            // The total box ends at 125 + 310 - iFixHeight = 435 - iFixHeight, which is exactly
            // the top of the two buttons below. The grids extend to 555 - iFixHeight, across that
            // button strip.
            gridGesamtsumme.Bounds = new Rectangle(0, 125, 1024, 310 - Globals.iFixHeight);
            gridRundholz.Bounds = new Rectangle(0, 125, 1024, 430 - Globals.iFixHeight );
            gridSchichtholz.Bounds = new Rectangle(0, 125, 1024, 430 - Globals.iFixHeight );
            gridHoehenvermessung.Bounds = new Rectangle(0, 125, 1024, 430 - Globals.iFixHeight );
            gridMantelvermessung.Bounds = new Rectangle(0, 125, 1024, 430 - Globals.iFixHeight);


            // The buttons subtract the same iFixHeight as the grids, so a change to that value
            // shifts the views and the buttons together.
            btPreiseingabe.Bounds = new Rectangle(30, 435 - Globals.iFixHeight, 125, 125);
            btAusdruck.Bounds = new Rectangle(198, 435 - Globals.iFixHeight, 125, 125);

            // The header controls sit edge to edge from left to right: the filter label (10–130),
            // the back arrow (130–210), the lot label (210–320), the forward arrow (320–400) and
            // the criteria (from 400). lbListe spans the full width at the same height.
            lbUeber.Bounds = new Rectangle(10, 35, 120, 35);
            btPrev.Bounds = new Rectangle(130, 37, 80, 27);
            lbLos.Bounds = new Rectangle(210, 35, 110, 35);
            btNext.Bounds = new Rectangle(320, 37, 80, 27);
            lbKriterien.Bounds = new Rectangle(400, 35, 614, 35);
            lbListe.Bounds = new Rectangle(0, 35, 1024, 25);
            }
        else
            {
            // In portrait the five tabs are 120 wide each, 5 × 120 = 600, which is the full width
            // of the grids below.
            btTabGesamtsumme.Bounds = new Rectangle(0, 100, 120, 87);
            btTabRundholz.Bounds = new Rectangle(120, 100, 120, 87);
            btTabSchichtholz.Bounds = new Rectangle(240, 100, 120, 87);
            btTabHoehenvermessung.Bounds = new Rectangle(360, 100, 120, 87);
            btTabMantelvermessung.Bounds = new Rectangle(480, 100, 120, 87);

            // The total box ends at 187 + 620 - iFixHeight = 807 - iFixHeight, 8 pixels above the
            // buttons at 815 - iFixHeight. The grids reach 957 - iFixHeight.
            gridGesamtsumme.Bounds = new Rectangle(0, 187, 600, 620 - Globals.iFixHeight);
            gridRundholz.Bounds = new Rectangle(0, 187, 600, 770 - Globals.iFixHeight );
            gridSchichtholz.Bounds = new Rectangle(0, 187, 600, 770 - Globals.iFixHeight );
            gridHoehenvermessung.Bounds = new Rectangle(0, 187, 600, 770 - Globals.iFixHeight  );
            gridMantelvermessung.Bounds = new Rectangle(0, 187, 600, 770 - Globals.iFixHeight);

            btPreiseingabe.Bounds = new Rectangle(10, 815 - Globals.iFixHeight, 120, 150);
            btAusdruck.Bounds = new Rectangle(140, 815 - Globals.iFixHeight, 120, 150);

            lbUeber.Bounds = new Rectangle(10, 50, 120, 50);
            btPrev.Bounds = new Rectangle(130, 55, 80, 40);
            lbLos.Bounds = new Rectangle(210, 50, 110, 50);
            btNext.Bounds = new Rectangle(320, 55, 80, 40);
            lbKriterien.Bounds = new Rectangle(400, 50, 614, 50);
            lbListe.Bounds = new Rectangle(0, 50, 600, 50);
            }

        // Captions come from the "Vorschau" configuration section, so changing the language or
        // wording needs no code change. Only the filter label gets a colon appended.
        lbUeber.Text = (((ClassAppBase)Globals.theApp).GetKonfigString("Vorschau", "Filter") + ":");
        btTabGesamtsumme.Text = ((ClassAppBase)Globals.theApp).GetKonfigString("Vorschau", "Gesamt");
        btTabRundholz.Text = ((ClassAppBase)Globals.theApp).GetKonfigString("Vorschau", "Rund");
        btTabSchichtholz.Text = ((ClassAppBase)Globals.theApp).GetKonfigString("Vorschau", "Schicht");
        btTabHoehenvermessung.Text = ((ClassAppBase)Globals.theApp).GetKonfigString("Vorschau", "Sektionen");
        btTabMantelvermessung.Text = ((ClassAppBase)Globals.theApp).GetKonfigString("Vorschau", "Mantel");

        btPreiseingabe.Text = ((ClassAppBase)Globals.theApp).GetKonfigString("Vorschau", "Preise");
        btAusdruck.Text = ((ClassAppBase)Globals.theApp).GetKonfigString("Vorschau", "Ausdruck");

        // Each grid gets its own CustomizeCell handler, but all four share gridRundholz_KeyDown.
        // Any change to that handler affects every grid.
        this.gridRundholz.CustomizeCell += new Resco.Controls.SmartGrid.CustomizeCellHandler(this.gridRundholz_CustomizeCell);
        this.gridRundholz.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridRundholz_KeyDown);

        this.gridSchichtholz.CustomizeCell += new Resco.Controls.SmartGrid.CustomizeCellHandler(this.gridSchichtholz_CustomizeCell);
        this.gridSchichtholz.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridRundholz_KeyDown);

        this.gridMantelvermessung.CustomizeCell += new Resco.Controls.SmartGrid.CustomizeCellHandler(this.gridMantelvermessung_CustomizeCell);
        this.gridMantelvermessung.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridRundholz_KeyDown);

        this.gridHoehenvermessung.CustomizeCell += new Resco.Controls.SmartGrid.CustomizeCellHandler(this.gridHoehenvermessung_CustomizeCell);
        this.gridHoehenvermessung.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridRundholz_KeyDown);

        }


    #endregion

    #region Methods

    /// <summary>
    /// Scrolls the grid's view by moving TopmostRowIndex rather than changing the selected row. For
    /// example, a view starting at row 3 starts at row 4 after Down and at row 2 after Up. Other
    /// keys are left unhandled.
    /// </summary>
    private void gridRundholz_KeyDown(object sender, KeyEventArgs e)
        {
        // Down adds one to TopmostRowIndex with no upper check in this handler.
        if (e.KeyCode == Keys.Down)
            {
            MyGrid sg1 = (MyGrid)sender;
            int i = sg1.TopmostRowIndex;
            sg1.TopmostRowIndex = i + 1;
            // Marking the key as handled stops the grid from also acting on the arrow key itself.
            e.Handled = true;
            }
        if (e.KeyCode == Keys.Up)
            {
            // Up only scrolls while the top row index is above 0, so this handler never sets a
            // negative index.
            if (((MyGrid)sender).TopmostRowIndex > 0)
                {
                MyGrid sg1 = (MyGrid)sender;
                int i = sg1.TopmostRowIndex;
                sg1.TopmostRowIndex = i - 1;
                }
            // Up is marked handled even when the view is already at row 0, so the key is consumed
            // without any scroll.
            e.Handled = true;
            }
        }

    #endregion

    }
}
