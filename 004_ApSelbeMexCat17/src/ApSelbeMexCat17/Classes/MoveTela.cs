using System.Windows.Forms;
using System.Drawing;

namespace ApSelbeMexCat17.Classes
 {
    /// <summary>
    /// Lets a form be dragged by a label with the left mouse button. The handlers are never
    /// detached.
    /// </summary>
    public class MoveTela
    {
        private Form formRecebido;
        private Label labelTitulo;
        private bool mouseClicked;//armazena o status do botão
        //true = pressionado/false=liberado (default)
        private Point clickedAt;//armazena a posição do mouse ao ser pressionado

        public MoveTela(Label label, Form form)
        {
            this.formRecebido = form;
            this.labelTitulo = label;

            this.labelTitulo.MouseDown += new MouseEventHandler(LabelTitulo_MouseDown);
            this.labelTitulo.MouseMove += new MouseEventHandler(LabelTitulo_MouseMove);
            this.labelTitulo.MouseUp += new MouseEventHandler(LabelTitulo_MouseUp);
        }

        /// <summary>
        /// Releasing any button stops the drag.
        /// </summary>
        void LabelTitulo_MouseUp(object sender, MouseEventArgs e)
        {
            //define a flag como false para não gerar movimento no mouseMove

            mouseClicked = false;
        }

        void LabelTitulo_MouseMove(object sender, MouseEventArgs e)
        {
            //movimenta o form somente se a flag mouseClicked = true
            if (this.mouseClicked == true)
                this.formRecebido.Location = new Point(
                Cursor.Position.X - this.clickedAt.X,
                Cursor.Position.Y - this.clickedAt.Y);
        }

        void LabelTitulo_MouseDown(object sender, MouseEventArgs e)
        {
            //somente tecla esquerda
            if (e.Button != MouseButtons.Left) return; //somente o botão esquerdo
            this.mouseClicked = true;  //flag = true
            // e.Location is relative to the label, so the form is later placed that far up and
            // left of the cursor. Pressed at (100, 10) with the cursor at screen (500, 300) gives
            // Location (400, 290).
            this.clickedAt = e.Location;  //armazena a posição do mouse
        }
    }
}
