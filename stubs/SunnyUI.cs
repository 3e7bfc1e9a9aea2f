// Stand-in for the Sunny.UI control library, which no registry here serves: each control is a plain
// subclass of its Windows Forms control and nothing more.
using System.Windows.Forms;

namespace Sunny.UI;

public class UIEditForm : Form { }
public class UITabControl : TabControl { }
public class UITextBox : TextBox { }
public class UILabel : Label { }
public class UISymbolButton : Button { }
public class UICheckBox : CheckBox { }
public class UIComboBox : ComboBox { }
