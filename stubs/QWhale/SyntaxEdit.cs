// Stand-in for the editor component's syntax-highlighting editor (QWhale.Editor): a RichTextBox
// whose text is coloured through its lexer whenever it changes.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QWhale.Common;
using QWhale.Syntax.Lexer;
using QWhale.Syntax.Parsers;

namespace QWhale.Editor
{
  [Flags]
  public enum GutterOptions
  {
    None = 0
  }

  public class Gutter
  {
    public GutterOptions Options { get; set; }
    public Color LineNumbersBackColor { get; set; }
  }

  public class Outlining
  {
    public bool AllowOutlining { get; set; }
  }

  public class Selection
  {
    private readonly SyntaxEdit _edit;

    internal Selection(SyntaxEdit edit)
    {
      _edit = edit;
    }

    /// <summary>
    /// Selects from the caret to the end of the word it stands in.
    /// </summary>
    public void SelectWordRight()
    {
      string text = _edit.EditorText;
      int start = _edit.SelectionStart;
      int end = start;
      while (end < text.Length && (char.IsLetterOrDigit(text[end]) || text[end] == '_'))
        end++;
      _edit.Select(start, end - start);
    }
  }

  public class SyntaxEdit : RichTextBox
  {
    private readonly Dictionary<FontStyle, Font> _fonts = new Dictionary<FontStyle, Font>();
    private readonly Timer _typing = new Timer { Interval = 300 };
    private CsParser _lexer;
    private string _setText;
    private bool _colouring;
    private EditBorderStyle _borderStyle;

    public Gutter Gutter { get; private set; }
    public Outlining Outlining { get; private set; }
    public Selection Selection { get; private set; }

    public SyntaxEdit(IContainer container)
    {
      container.Add(this);
      AcceptsTab = true;
      WordWrap = false;
      Gutter = new Gutter();
      Outlining = new Outlining();
      Selection = new Selection(this);
      _typing.Tick += (s, e) =>
      {
        _typing.Stop();
        Colour();
      };
    }

    public CsParser Lexer
    {
      get { return _lexer; }
      set
      {
        _lexer = value;
        Colour();
      }
    }

    public bool Readonly
    {
      get { return ReadOnly; }
      set { ReadOnly = value; }
    }

    public new EditBorderStyle BorderStyle
    {
      get { return _borderStyle; }
      set
      {
        _borderStyle = value;
        base.BorderStyle = System.Windows.Forms.BorderStyle.None;
      }
    }

    /// <summary>
    /// Unedited, the text as it was set; once edited, the box's text with "\r\n" line breaks.
    /// </summary>
    public override string Text
    {
      get { return _setText ?? EditorText.Replace("\r\n", "\n").Replace("\n", "\r\n"); }
      set
      {
        base.Text = value;
        _setText = value;
        _typing.Stop();
        Colour();
      }
    }

    internal string EditorText
    {
      get { return base.Text; }
    }

    /// <summary>
    /// True: a context menu with Cut, Copy, Paste, Delete and Select All.
    /// </summary>
    public bool UseDefaultMenu
    {
      get { return ContextMenuStrip != null; }
      set
      {
        ContextMenuStrip = null;
        if (!value)
          return;
        ContextMenuStrip = new ContextMenuStrip();
        ContextMenuStrip.Items.Add("Cut", null, (s, e) => Cut());
        ContextMenuStrip.Items.Add("Copy", null, (s, e) => Copy());
        ContextMenuStrip.Items.Add("Paste", null, (s, e) => Paste());
        ContextMenuStrip.Items.Add("Delete", null, (s, e) => { if (!ReadOnly) SelectedText = ""; });
        ContextMenuStrip.Items.Add("Select All", null, (s, e) => SelectAll());
      }
    }

    /// <summary>
    /// Puts the caret at a zero-based column and line, kept within the text.
    /// </summary>
    public void MoveTo(int column, int line)
    {
      int start = GetFirstCharIndexFromLine(Math.Max(0, Math.Min(line, Lines.Length - 1)));
      Select(Math.Min(Math.Max(0, start) + Math.Max(0, column), TextLength), 0);
    }

    /// <summary>
    /// Typed text is coloured once typing pauses.
    /// </summary>
    protected override void OnTextChanged(EventArgs e)
    {
      if (!_colouring)
      {
        _setText = null;
        _typing.Stop();
        _typing.Start();
      }
      base.OnTextChanged(e);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
        _typing.Dispose();
      base.Dispose(disposing);
    }

    protected override void OnHandleCreated(EventArgs e)
    {
      base.OnHandleCreated(e);
      Colour();
    }

    private void Colour()
    {
      if (_lexer == null || _colouring || !IsHandleCreated)
        return;
      _colouring = true;
      int start = SelectionStart, length = SelectionLength;
      string text = EditorText;
      Style(text, 0, text.Length, ForeColor, Font);
      foreach (LexToken token in _lexer.Parse(text))
      {
        LexStyle style = _lexer.Scheme.Styles[token.Style];
        if (style.ForeColor == ForeColor && style.FontStyle == Font.Style)
          continue;
        Style(text, token.Start, token.Length, style.ForeColor, StyledFont(style.FontStyle));
      }
      Select(start, length);
      _colouring = false;
    }

    /// <summary>
    /// Styles a range a line at a time: under Mono's RichTextBox, a style set across a line break
    /// puts a later click right of that line's end after the break.
    /// </summary>
    private void Style(string text, int start, int length, Color color, Font font)
    {
      for (int end = start + length, lineEnd; start < end; start = lineEnd + 1)
      {
        lineEnd = text.IndexOf('\n', start, end - start);
        if (lineEnd < 0)
          lineEnd = end;
        Select(start, lineEnd - start);
        SelectionColor = color;
        SelectionFont = font;
      }
    }

    private Font StyledFont(FontStyle style)
    {
      if (!_fonts.ContainsKey(style))
        _fonts[style] = new Font(Font, style);
      return _fonts[style];
    }
  }
}
