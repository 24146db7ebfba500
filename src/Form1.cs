/*
 * Models heat loss through a concrete slab that passes through a wall, using a two-dimensional
 * steady-state finite-element model, and compares a plain slab with one that has a strip of
 * separate conductivity where it crosses the wall. button1_Click sets inclTB and calls analysis
 * once for each checked box. analysis parses the input boxes, meshes the slab and the wall blocks
 * above and below it with linear triangles, assembles and solves the conduction and convection
 * equations, sums surface fluxes and leaves its results in Qi, Qo, psi and avgU. The handler
 * copies those fields into its output boxes right after each call, because the next run overwrites
 * them, then compares the two result columns as percentages.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace psi4
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Outputs of analysis, read by button1_Click. Qi and Qo are total heat flows per metre of
        /// slab run through the inside and outside surfaces; psi and avgU are derived from their
        /// mean.
        /// </summary>
        double Qi, Qo, psi, avgU;
        /// <summary>
        /// Read only inside analysis, where true gives the break elements conductivity kTB. It must
        /// be set before each call.
        /// </summary>
        bool inclTB;

        public Form1()
        {
            InitializeComponent();
            // Items 0, 1 and 2 become mesh levels z = 3, 5 and 7 in analysis. Index 0 is
            // preselected so the first run has a level.
            comboBox1.Items.Add("1");
            comboBox1.Items.Add("2");
            comboBox1.Items.Add("3");
            comboBox1.SelectedIndex = 0;
            MessageBox.Show("Simple FE model for thermal bridging calculations of concrete balconies. Use more advanced analyses for more sensitive projects.");
        }


        /// <summary>
        /// Throws FormatException from Double.Parse on a non-numeric input box; button1_Click
        /// catches it. tkGlob is a dense NteNodes by NteNodes matrix of doubles: about 1755 nodes
        /// and 25 MB at z = 3, but about 9019 nodes and 650 MB at z = 7. That size, and the cubic
        /// cost of the elimination, is why higher levels run longer.
        /// </summary>
        private void analysis()
        {
            // Boundary conditions
            double Tin = Double.Parse(tempIn.Text);
            // hi is used on every inside surface, ho only on the outside slab faces, and h on the
            // outside faces of the two wall blocks.
            double hi = 8.3;
            double Tout = Double.Parse(tempOut.Text);
            double ho = 33.3;
            double h = 8.3;

            // Geometry
            double slabLength = 1.2;
            double slabTh = Double.Parse(slabT.Text);
            double floorH = Double.Parse(floorHeight.Text);
            // Each wall block covers half of what remains of the floor height after the slab. With
            // the defaults (3.00 - 0.20) / 2 = 1.4 m, so the model spans 3.0 m from the bottom of
            // the lower block to the top of the upper one.
            double wallH = (floorH - slabTh) / 2;
            double wallTh = 0.2;

            // Thermal conductivity
            double kEffective = (wallTh / Double.Parse(effectiveR.Text)) * 5.678;
            // Used for every slab triangle. The wall blocks use kEffective. With the defaults
            // kEffective = 0.2 / 10 * 5.678 = 0.1136.
            double kConventional = 2.3;
            // The 0.1 matches the width of the break strip set up below. With the default tbR of
            // 3.00, kTB = 0.1 / 3 * 5.678 ≈ 0.189.
            double kTB = (0.1 / Double.Parse(tbR.Text)) * 5.678;

            // Model level
            int z = 0;
            // Any other index, for example -1 when nothing is selected, leaves z at 0.
            if (comboBox1.SelectedIndex == 0) {
                z = 3;
            }
            if (comboBox1.SelectedIndex == 1) {
                z = 5;
            }
            if (comboBox1.SelectedIndex == 2) {
                z = 7;
            }

            // Mesh divisions
            int wallFh = 5 * z;
            // For z = 3 these give wallFh 15, wallFw 12, gapFw 12 and gapFh 45. The slab then has
            // 42 cells across and 12 up, and each wall block has 12 cells across and 45 up.
            int wallFw = 4 * z;
            int gapFw = 4 * z;
            int gapFh = 15 * z;

            // Number of nodes
            int wallFhNodes = 2 * wallFh + gapFw;
            // For z = 3 this is 43 × 13 = 559 slab nodes plus 13 × 46 = 598 nodes for each wall
            // block, giving 1755. The count includes the 2 × 13 wall nodes that sit on the slab
            // faces and are merged further down.
            int NteNodes = (wallFhNodes + 1) * (wallFw + 1) + 2 * (gapFw + 1) * (gapFh + 1);

            // Nodal data structure
            double[,] tNode = new double[NteNodes, 2];
            // Receives the convective right-hand side, h × T × L / 2 per node from each boundary
            // line.
            double[] loads = new double[NteNodes];
            int nodeCount = 0;

            // Slab nodes, finer towards the wall
            for (int row = 0; row <= wallFw; row++)
            {
                // Nodes are written row by row, so in every branch except the first,
                // tNode[nodeCount - 1] is the previous column of the same row. Column 0 always
                // takes the absolute first branch, so each row starts again at x = 0.
                for (int col = 0; col <= wallFhNodes; col++)
                {
                    // The first 80% of columns use a step of 1.125 units and the last 20% use 0.5
                    // units, so the mesh gets finer near the wall. 0.8 * 1.125 + 0.2 * 0.5 = 1, so
                    // each side spans exactly (slabLength - wallTh) / 2 = 0.5 m. The wall face then
                    // falls on the same x as the wall-block nodes.
                    if (col <= 0.8 * wallFh)
                    {
                        tNode[nodeCount, 0] = 1.125 * col * (slabLength - wallTh) / 2 / wallFh;
                        tNode[nodeCount, 1] = row * slabTh / wallFw;
                        nodeCount++;
                    }
                    if (col > 0.8 * wallFh && col <= wallFh)
                    {
                        // For z = 3, column 12 is at x = 0.45, and columns 13 to 15 each add
                        // 0.0167 m to reach the outer wall face at 0.5.
                        tNode[nodeCount, 0] = tNode[nodeCount - 1, 0] + 0.5 * (slabLength - wallTh) / 2 / wallFh;
                        tNode[nodeCount, 1] = row * slabTh / wallFw;
                        nodeCount++;
                    }
                    if (col > wallFh && col <= wallFh + gapFw)
                    {
                        // Columns wallFh + 1 to wallFh + gapFw cross the wall in equal steps of
                        // wallTh / gapFw. For z = 3 that is 0.0167 m, from x = 0.5 at column 15 to
                        // x = 0.7 at column 27.
                        tNode[nodeCount, 0] = tNode[nodeCount - 1, 0] + wallTh / gapFw;
                        tNode[nodeCount, 1] = row * slabTh / wallFw;
                        nodeCount++;
                    }
                    if (col > wallFh + gapFw && col <= 1.2 * wallFh + gapFw)
                    {
                        tNode[nodeCount, 0] = tNode[nodeCount - 1, 0] + 0.5 * (slabLength - wallTh) / 2 / wallFh;
                        tNode[nodeCount, 1] = row * slabTh / wallFw;
                        nodeCount++;
                    }
                    if (col > 1.2 * wallFh + gapFw)
                    {
                        // For z = 3, columns 28 to 30 add 0.0167 m each to reach 0.75, and columns
                        // 31 to 42 add 0.0375 m each to end at x = 1.2, the slab length.
                        tNode[nodeCount, 0] = tNode[nodeCount - 1, 0] + 1.125 * (slabLength - wallTh) / 2 / wallFh;
                        tNode[nodeCount, 1] = row * slabTh / wallFw;
                        nodeCount++;
                    }
                }
            }

            // Wall nodes above the slab
            for (int row = 0; row <= gapFh; row++)
            {
                for (int col = 0; col <= gapFw; col++)
                {
                    // The vertical step is 0.5 units for the first 20% of rows and 1.125 units
                    // after that, finer near the slab. 0.2 * 0.5 + 0.8 * 1.125 = 1, so the block
                    // spans exactly wallH.
                    if (row <= 0.2 * gapFh)
                    {
                        // The wall block runs from x = 0.5 to 0.7, the same x values as slab
                        // columns wallFh to wallFh + gapFw. Its row 0 lies at y = slabTh, so it
                        // coincides with that stretch of the slab's top row.
                        tNode[nodeCount, 0] = (slabLength - wallTh) / 2 + col * wallTh / gapFw;
                        tNode[nodeCount, 1] = slabTh + 0.5 * row * wallH / gapFh;
                        nodeCount++;
                    }
                    else
                    {
                        tNode[nodeCount, 0] = (slabLength - wallTh) / 2 + col * wallTh / gapFw;
                        // For z = 3 the step changes at row 9, where y = slabTh + 0.1 × wallH. Row
                        // 45 ends at slabTh + wallH, which is 1.6 m with the defaults.
                        tNode[nodeCount, 1] = slabTh + 0.5 * (0.2 * gapFh) * wallH / gapFh + 1.125 * (row - 0.2 * gapFh) * wallH / gapFh;
                        nodeCount++;
                    }
                }
            }

            // Wall nodes below the slab
            for (int row = 0; row <= gapFh; row++)
            {
                for (int col = 0; col <= gapFw; col++)
                {
                    if (row <= 0.2 * gapFh)
                    {
                        tNode[nodeCount, 0] = (slabLength - wallTh) / 2 + col * wallTh / gapFw;
                        // Mirrors the upper block downward from y = 0, so its row 0 coincides with
                        // the wall stretch of the slab's bottom row. Rows further down have more
                        // negative y.
                        tNode[nodeCount, 1] = -0.5 * row * wallH / gapFh;
                        nodeCount++;
                    }
                    else
                    {
                        tNode[nodeCount, 0] = (slabLength - wallTh) / 2 + col * wallTh / gapFw;
                        tNode[nodeCount, 1] = -0.5 * (0.2 * gapFh) * wallH / gapFh - 1.125 * (row - 0.2 * gapFh) * wallH / gapFh;
                        nodeCount++;
                    }
                }
            }

            // Coincident nodes (first node kept, second node merged into it)
            int nDup = 0;
            // There are 2 × (gapFw + 1) coincident pairs: 26, 42 and 58 for levels 1, 2 and 3, all
            // within the 100 slots. The first index of a pair is the slab node, since slab nodes
            // are numbered first.
            int[,] dupNodes = new int[100, 2];
            for (int first = 0; first < nodeCount; first++)
            {
                for (int second = first + 1; second < nodeCount; second++)
                {
                    // Compares every pair of nodes and counts two nodes as one point when both
                    // coordinates are within 1 mm.
                    if (Math.Abs(tNode[second, 0] - tNode[first, 0]) < 0.001 && Math.Abs(tNode[second, 1] - tNode[first, 1]) < 0.001)
                    {
                        dupNodes[nDup, 0] = first;
                        dupNodes[nDup, 1] = second;
                        nDup++;
                    }
                }
            }

            // Triangular elements
            int NteTri = wallFhNodes * wallFw * 2 + gapFw * gapFh * 2 * 2;
            // Each quadrilateral cell is split into two triangles. For z = 3 that gives 1008 slab
            // triangles and 2 × 1080 wall triangles, 3168 in all.
            int[,] telem = new int[NteTri, 3]; // triangle connectivity
            double[] tcond = new double[NteTri]; // conductivity of each triangle
            int ec = 0;
            int nd = 0;

            // slab triangles
            for (int row = 0; row < wallFw; row++)
            {
                for (int col = 0; col < wallFhNodes; col++)
                {
                    // In cell (row, col) the corners are nd, nd + 1, the node above nd + 1, and
                    // the node above nd. The cell's two triangles get element indices 2 × (row ×
                    // wallFhNodes + col) and one more; the flux sums below rely on this numbering.
                    telem[ec, 0] = nd;
                    telem[ec, 1] = nd + 1;
                    telem[ec, 2] = nd + 1 + wallFhNodes + 1;
                    ec++;
                    telem[ec, 0] = nd;
                    telem[ec, 1] = nd + 1 + wallFhNodes + 1;
                    telem[ec, 2] = nd + 1 + wallFhNodes;
                    ec++;
                    nd++;
                }
                // Skips the last node of the row, which starts no cell.
                nd++;
            }

            // upper wall triangles
            nd = (wallFhNodes + 1) * (wallFw + 1);
            // Same layout as the slab, with a row stride of gapFw + 1 and element indices
            // continuing after the slab's.
            for (int row = 0; row < gapFh; row++)
            {
                for (int col = 0; col < gapFw; col++)
                {
                    telem[ec, 0] = nd;
                    telem[ec, 1] = nd + 1;
                    telem[ec, 2] = nd + 1 + gapFw + 1;
                    ec++;
                    telem[ec, 0] = nd;
                    telem[ec, 1] = nd + 1 + gapFw + 1;
                    telem[ec, 2] = nd + 1 + gapFw;
                    ec++;
                    nd++;
                }
                nd++;
            }

            // lower wall triangles
            nd = (wallFhNodes + 1) * (wallFw + 1) + (gapFw + 1) * (gapFh + 1);
            for (int row = 0; row < gapFh; row++)
            {
                for (int col = 0; col < gapFw; col++)
                {
                    // Rows in the lower block run downward, so the corners are listed in the other
                    // order. This keeps tareaVec positive, and it makes the even triangle of each
                    // cell the one on its right-hand side.
                    telem[ec, 0] = nd;
                    telem[ec, 1] = nd + 1 + gapFw + 1;
                    telem[ec, 2] = nd + 1;
                    ec++;
                    telem[ec, 0] = nd;
                    telem[ec, 1] = nd + 1 + gapFw;
                    telem[ec, 2] = nd + 1 + gapFw + 1;
                    ec++;
                    nd++;
                }
                nd++;
            }

            // merge coincident nodes
            for (int el = 0; el < NteTri; el++)
            {
                for (int dm = 0; dm < nDup; dm++)
                {
                    for (int dn = 0; dn < 3; dn++)
                    {
                        // Afterwards no triangle uses row 0 of either wall block; those triangles
                        // use the matching slab nodes instead.
                        if (telem[el, dn] == dupNodes[dm, 1])
                        {
                            telem[el, dn] = dupNodes[dm, 0];
                        }
                    }
                }
            }

            // Reference nodes
            int xRBalTL = 0;
            // For z = 3: 0, 15 and 27 lie on the slab's bottom row at x = 0, 0.5 and 0.7.
            int xRBalBL = wallFh;
            int xRBalBR = wallFh + gapFw;

            // For z = 3: 546 starts the slab's top row, and 561 and 573 are its nodes at x = 0.5
            // and 0.7.
            int yRBalBL = wallFw * (wallFhNodes + 1);
            int yRupFwBL = yRBalBL + wallFh;
            int yRupFwBR = yRupFwBL + gapFw;

            // For z = 3: 558 is the last slab node, and 572 and 584 are the left and right ends of
            // row 1 of the upper wall block.
            int xRUpBR = (wallFhNodes + 1) * (wallFw + 1) - 1;
            int xRUpBL = xRUpBR + gapFw + 1 + 1;
            int xRUpTL = xRUpBL + gapFw;

            // For z = 3: 1156 is the last upper-wall node, and 1170 and 1182 are the left and
            // right ends of row 1 of the lower wall block.
            int xRUpTR = (wallFhNodes + 1) * (wallFw + 1) + (gapFw + 1) * (gapFh + 1) - 1;
            int xRLowTL = xRUpTR + gapFw + 1 + 1;
            int xRLowBR = xRLowTL + gapFw;

            // Number of boundary line elements
            int NteELems = 4 * wallFh + 4 * gapFh;

            // For z = 3 there are 4 × 15 + 4 × 45 = 240 two-node lines. Only surfaces with a line
            // get convection; the slab ends at x = 0 and x = 1.2 have none, so no heat crosses
            // them.
            int[,] tline = new int[NteELems, 2]; // defining and initializing the line connectivity
            double[] tfilm = new double[NteELems]; // film coefficient of each line
            double[] tamb = new double[NteELems]; // ambient temperature of each line

            // slab surface line elements
            for (int i = 0; i < wallFh; i++)
            {
                // The four groups cover the top and bottom faces from x = 0.7 to 1.2, which face
                // the room (hi, Tin), and the top and bottom faces from x = 0 to 0.5, which face
                // outdoors (ho, Tout).
                tline[i, 0] = yRupFwBR + i;
                tline[i, 1] = yRupFwBR + i + 1;
                tfilm[i] = hi;
                tamb[i] = Tin;

                tline[i + wallFh, 0] = xRBalBR + i;
                tline[i + wallFh, 1] = xRBalBR + i + 1;
                tfilm[i + wallFh] = hi;
                tamb[i + wallFh] = Tin;

                tline[i + (2 * wallFh), 0] = yRBalBL + i;
                tline[i + (2 * wallFh), 1] = yRBalBL + 1 + i;
                tfilm[i + (2 * wallFh)] = ho;
                tamb[i + (2 * wallFh)] = Tout;

                tline[i + (3 * wallFh), 0] = xRBalTL + i;
                tline[i + (3 * wallFh), 1] = xRBalTL + 1 + i;
                tfilm[i + (3 * wallFh)] = ho;
                tamb[i + (3 * wallFh)] = Tout;
            }

            // wall surface line elements
            for (int i = 0; i < gapFh; i++)
            {
                // The first segment of each wall face starts at the slab node on that face, not at
                // the wall's row-0 node. The merged row-0 nodes therefore end up in no line and no
                // triangle.
                if (i == 0)
                {
                    tline[i + (4 * wallFh), 0] = yRupFwBR;
                    tline[i + (4 * wallFh), 1] = xRUpTL;
                    tfilm[i + (4 * wallFh)] = hi;
                    tamb[i + (4 * wallFh)] = Tin;

                    tline[i + gapFh + (4 * wallFh), 0] = yRupFwBL;
                    tline[i + gapFh + (4 * wallFh), 1] = xRUpBL;
                    tfilm[i + gapFh + (4 * wallFh)] = h;
                    tamb[i + gapFh + (4 * wallFh)] = Tout;

                    tline[i + (2 * gapFh) + (4 * wallFh), 0] = xRBalBR;
                    tline[i + (2 * gapFh) + (4 * wallFh), 1] = xRLowBR;
                    tfilm[i + (2 * gapFh) + (4 * wallFh)] = hi;
                    tamb[i + (2 * gapFh) + (4 * wallFh)] = Tin;

                    tline[i + (3 * gapFh) + (4 * wallFh), 0] = xRBalBL;
                    tline[i + (3 * gapFh) + (4 * wallFh), 1] = xRLowTL;
                    tfilm[i + (3 * gapFh) + (4 * wallFh)] = h;
                    tamb[i + (3 * gapFh) + (4 * wallFh)] = Tout;
                }
                else
                {
                    // Later segments step up (or down) one wall row at a time, gapFw + 1 node
                    // numbers per row, starting from row 1.
                    tline[i + (4 * wallFh), 0] = xRUpTL + ((i - 1) * (gapFw + 1));
                    tline[i + (4 * wallFh), 1] = xRUpTL + ((i - 1) * (gapFw + 1)) + (gapFw + 1);
                    tfilm[i + (4 * wallFh)] = hi;
                    tamb[i + (4 * wallFh)] = Tin;

                    tline[i + gapFh + (4 * wallFh), 0] = xRUpBL + ((i - 1) * (gapFw + 1));
                    tline[i + gapFh + (4 * wallFh), 1] = xRUpBL + ((i - 1) * (gapFw + 1)) + (gapFw + 1);
                    tfilm[i + gapFh + (4 * wallFh)] = h;
                    tamb[i + gapFh + (4 * wallFh)] = Tout;

                    tline[i + (2 * gapFh) + (4 * wallFh), 0] = xRLowBR + ((i - 1) * (gapFw + 1));
                    tline[i + (2 * gapFh) + (4 * wallFh), 1] = xRLowBR + ((i - 1) * (gapFw + 1)) + (gapFw + 1);
                    tfilm[i + (2 * gapFh) + (4 * wallFh)] = hi;
                    tamb[i + (2 * gapFh) + (4 * wallFh)] = Tin;

                    tline[i + (3 * gapFh) + (4 * wallFh), 0] = xRLowTL + ((i - 1) * (gapFw + 1));
                    tline[i + (3 * gapFh) + (4 * wallFh), 1] = xRLowTL + ((i - 1) * (gapFw + 1)) + (gapFw + 1);
                    tfilm[i + (3 * gapFh) + (4 * wallFh)] = h;
                    tamb[i + (3 * gapFh) + (4 * wallFh)] = Tout;
                }
            }

            // MATRICE
            // defining and initializing the stiffness matrice
            double[,] tkGlob = new double[NteNodes, NteNodes];
            for (int l = 0; l < NteNodes; l++)
            {
                for (int k = 0; k < NteNodes; k++)
                {
                    tkGlob[l, k] = 0;
                }
            }

            // Element conductivities
            for (int el = 0; el < NteTri; el++)
            {
                // The slab triangles come first, wallFhNodes × wallFw × 2 of them; all the rest
                // belong to the wall.
                if (el < wallFhNodes * wallFw * 2)
                {
                    tcond[el] = kConventional;
                }
                else
                {
                    tcond[el] = kEffective;
                }
            }

            // Thermal break elements
            if (inclTB)
            {
                // Starts at element 2 × wallFh, the first triangle of cell column wallFh on the
                // outer wall face, and sets 4 × z triangles, which is gapFw / 2 cells. For z = 3
                // that is 6 cells of 0.0167 m, a 0.1 m strip. The reset after each row repeats
                // this over the full slab thickness.
                int tbEl = 2 * wallFh;
                for (int row = 0; row < wallFw; row++)
                {
                    for (int col = 0; col < 4 * z; col++)
                    {
                        tcond[tbEl] = kTB;
                        tbEl++;
                    }
                    tbEl = 2 * wallFh + 2 * wallFhNodes * (row + 1);
                }
            }

            // Reused for every element. Row 0 holds the x gradients of the three shape functions
            // and row 1 the y gradients.
            double[,] tgrad = new double[2, 3];

            // defining elem of the global matrice
            for (int el = 0; el < NteTri; el++)
            {
                int xm, xn, xo;
                xm = telem[el, 0]; // m start reading the connectivity matrix
                xn = telem[el, 1]; // n start reading the connectivity matrix
                xo = telem[el, 2]; // o start reading the connectivity matrix

                // defining the area of the triangular element
                double area, x21, x13, x32, y23, y31, y12, tareaVec;
                // tareaVec is twice the signed area, so the tgrad rows are the shape-function
                // gradients d/dx and d/dy.
                x32 = tNode[xo, 0] - tNode[xn, 0]; // x3 - x2
                x13 = tNode[xm, 0] - tNode[xo, 0]; // x1 - x3
                x21 = tNode[xn, 0] - tNode[xm, 0]; // x2 - x1
                y23 = tNode[xn, 1] - tNode[xo, 1]; // y2 - y3
                y31 = tNode[xo, 1] - tNode[xm, 1]; // y3 - y1
                y12 = tNode[xm, 1] - tNode[xn, 1]; // y1 - y2
                // Equals twice the signed area. For corners (0,0), (1,0), (0,1) in that order it
                // gives 1, so the area is 0.5.
                tareaVec = x13 * y23 - x32 * y31;
                area = 0.5 * Math.Abs(tareaVec);
                tgrad[0, 0] = y23 / tareaVec;
                tgrad[0, 1] = y31 / tareaVec;
                tgrad[0, 2] = y12 / tareaVec;
                tgrad[1, 0] = x32 / tareaVec;
                tgrad[1, 1] = x13 / tareaVec;
                tgrad[1, 2] = x21 / tareaVec;

                // evaluating the element stiffness into the upper triangle
                for (int j = 0; j < 3; j++)
                {
                    for (int k = 0; k < 3; k++)
                    {
                        int j1 = telem[el, j], k1 = telem[el, k];
                        // Adds only entries with j1 ≤ k1, the upper triangle. The symmetry loop
                        // later mirrors them, so each pair of nodes is summed once.
                        if (j1 <= k1)
                        {
                            double sumtkc = 0.0; // summation matrix to define stiffness matrix
                            for (int i = 0; i < 2; i++)
                            {
                                sumtkc = sumtkc + tgrad[i, j] * tgrad[i, k];
                            }
                            tkGlob[j1, k1] = tkGlob[j1, k1] + (sumtkc * area * tcond[el]);
                        }
                    }
                }
            }

            // convection boundary terms and nodal loads
            if (NteELems > 0)
            {
                // Each line of length L adds h × L / 3 to the diagonals of its two nodes and h × L
                // / 6 to the entry they share, which is the linear edge convection matrix.
                int i = 0;
                while (i < NteELems)
                {
                    int rn = tline[i, 0];
                    int rm = tline[i, 1];
                    double distmn = Math.Sqrt((tNode[rn, 0] - tNode[rm, 0]) * (tNode[rn, 0] - tNode[rm, 0]) + (tNode[rn, 1] - tNode[rm, 1]) * (tNode[rn, 1] - tNode[rm, 1]));
                    loads[rn] = (loads[rn] + distmn * tfilm[i] * tamb[i] / 2E0);
                    loads[rm] = (loads[rm] + distmn * tfilm[i] * tamb[i] / 2E0);
                    tkGlob[rn, rn] = tkGlob[rn, rn] + (tfilm[i] * distmn / 3E0);
                    tkGlob[rm, rm] = tkGlob[rm, rm] + (tfilm[i] * distmn / 3E0);

                    // Orders the pair so the shared term lands in the upper triangle, like the
                    // element terms.
                    if (rn >= rm)
                    {
                        int ia = rn;
                        rn = rm;
                        rm = ia;
                    }
                    tkGlob[rn, rm] = tkGlob[rn, rm] + (tfilm[i] * distmn / 6E0);
                    i++;
                }
            }


            // removing the equations of merged nodes
            int[] removedEqns = new int[2 * (gapFw + 1)];
            int nRemoved = 0;

            for (int eq = 0; eq < NteNodes; eq++)
            {
                // A zero diagonal means the node belongs to no triangle and no line; after the
                // merge these are the row-0 nodes of the wall blocks. Its row and column are
                // shifted out along with its load. eq-- re-checks the index that has just moved
                // in.
                if (tkGlob[eq, eq] == 0)
                {
                    removedEqns[nRemoved] = eq;
                    for (int i = eq + 1; i < NteNodes; i++)
                    {
                        for (int col = 0; col < NteNodes; col++)
                        {
                            tkGlob[i - 1, col] = tkGlob[i, col];
                        }
                        for (int row = 0; row < NteNodes; row++)
                        {
                            tkGlob[row, i - 1] = tkGlob[row, i];
                        }
                        loads[i - 1] = loads[i];
                    }
                    eq--;
                    nRemoved++;
                }
            }

            // Assumes exactly 2 × (gapFw + 1) equations were removed, one for each merged node.
            NteNodes = NteNodes - 2 * (gapFw + 1);

            // Application of symmetry to solve equation system
            for (int row = 0; row < NteNodes; row++)
            {
                // Copies the upper triangle into the lower one. Relative order was kept by the
                // shifts, so the upper triangle is still complete.
                for (int col = row; col < NteNodes; col++)
                {
                    tkGlob[col, row] = tkGlob[row, col];
                }
            }

            // Compute unknown temperatures
            int nTot = (wallFhNodes + 1) * (wallFw + 1) + 2 * (gapFw + 1) * (gapFh + 1);
            // Sized for the full original numbering, so the solution can be spread back out to the
            // node numbers that tNode and telem use.
            double[] tTemp = new double[nTot];

            for (int nt = 0; nt < nTot; nt++)
            {
                tTemp[nt] = 0;
            }

            // Gaussian elimination
            for (int pivot = 0; pivot < NteNodes; pivot++)
            {
                // Forward elimination without row swaps, so each tkGlob[pivot, pivot] is used as a
                // divisor as it stands.
                for (int row = 0; row < NteNodes; row++)
                {
                    if (row > pivot)
                    {
                        double ratioM = tkGlob[row, pivot] / tkGlob[pivot, pivot];
                        for (int col = 0; col < NteNodes; col++)
                        {
                            tkGlob[row, col] = tkGlob[row, col] - ratioM * tkGlob[pivot, col];
                        }
                        loads[row] = loads[row] - ratioM * loads[pivot];
                    }
                }
            }

            // Back substitution over the reduced system, starting from the last equation.
            tTemp[NteNodes - 1] = loads[NteNodes - 1] / tkGlob[NteNodes - 1, NteNodes - 1];
            for (int row = NteNodes - 2; row >= 0; row--)
            {
                double sumKT = 0;
                for (int col = row + 1; col < NteNodes; col++)
                {
                    sumKT = sumKT + tkGlob[row, col] * tTemp[col];
                }

                tTemp[row] = (loads[row] - sumKT) / tkGlob[row, row];
            }

            // shifting the lower wall temperatures back to their node numbers
            for (int nt = nTot - 1; nt >= xRLowTL; nt--)
            {
                // Must run before the upper shift. For z = 3 the lower block's solved values sit
                // at 1144 to 1728 and move up 26 places. Shifting the upper block first would
                // overwrite 1144 to 1156 before they were read. Going downward through nt also
                // reads each source before it is overwritten.
                tTemp[nt] = tTemp[nt - 2 * (gapFw + 1)];
            }

            // shifting the upper wall temperatures back to their node numbers
            for (int nt = xRUpTR; nt >= xRUpBL; nt--)
            {
                // Moves the upper block's values up 13 places, from 559 onward to 572 onward.
                tTemp[nt] = tTemp[nt - (gapFw + 1)];
            }

            // copying temperatures to the merged nodes
            int kn = 0;
            while (kn < NteNodes + 2 * (gapFw + 1))
            {
                for (int d = 0; d < 100; d++)
                {
                    // Unused dupNodes rows are (0, 0); the kn != 0 test keeps them from matching.
                    // Each merged wall node receives the temperature of its slab twin.
                    if (kn != 0)
                    {
                        if (kn == dupNodes[d, 0])
                        {
                            tTemp[dupNodes[d, 1]] = tTemp[dupNodes[d, 0]];
                        }
                    }

                }
                kn++;
            }

            // Compute heat fluxes
            double[,] theatFlux = new double[NteTri, 2];

            int ni = 0;
            while (ni < NteTri)
            {
                // Triangle corner nodes
                int n = telem[ni, 0];
                // The gradient of a linear triangle is constant, so each element gets one flux
                // vector, q = -k ∇T.
                int m = telem[ni, 1];
                int o = telem[ni, 2];

                double x32 = tNode[o, 0] - tNode[m, 0];
                double x13 = tNode[n, 0] - tNode[o, 0];
                double x21 = tNode[m, 0] - tNode[n, 0];
                double y23 = tNode[m, 1] - tNode[o, 1];
                double y31 = tNode[o, 1] - tNode[n, 1];
                double y12 = tNode[n, 1] - tNode[m, 1];
                double tareaVec = x13 * y23 - x32 * y31;

                tgrad[0, 0] = y23 / tareaVec;
                tgrad[0, 1] = y31 / tareaVec;
                tgrad[0, 2] = y12 / tareaVec;
                tgrad[1, 0] = x32 / tareaVec;
                tgrad[1, 1] = x13 / tareaVec;
                tgrad[1, 2] = x21 / tareaVec;

                double qx = tgrad[0, 0] * tTemp[n] + tgrad[0, 1] * tTemp[m] + tgrad[0, 2] * tTemp[o];
                qx = -qx * tcond[ni];

                double qy = tgrad[1, 0] * tTemp[n] + tgrad[1, 1] * tTemp[m] + tgrad[1, 2] * tTemp[o];
                qy = -qy * tcond[ni];

                theatFlux[ni, 0] = qx; // flux x
                theatFlux[ni, 1] = qy; // flux y

                ni++;
            }

            // Slab surface heat fluxes
            double qSlabTopIn = 0E0;
            for (int i = 0; i < wallFh; i++)
            {
                // Selects the first triangle of each top-row slab cell from column wallFh + gapFw
                // onward and weights its y flux by the cell's width. For z = 3 the first 3 cells
                // are 0.0167 m wide and the rest 0.0375 m.
                int ij = 2 * wallFhNodes * (wallFw - 1) + 2 * (wallFh + gapFw) + 2 * i;
                if (i < (0.2 * wallFh))
                {
                    qSlabTopIn = qSlabTopIn + theatFlux[ij, 1] * 0.5 * (slabLength - wallTh) / 2 / wallFh;
                }
                else
                {
                    qSlabTopIn = qSlabTopIn + theatFlux[ij, 1] * 1.125 * (slabLength - wallTh) / 2 / wallFh;
                }
            }

            double qSlabBottomIn = 0E0;
            for (int j = 0; j < wallFh; j++)
            {
                // Same sum along the bottom row of slab cells on the room side.
                int ij = 2 * (wallFh + gapFw) + 2 * j;
                if (j < (0.2 * wallFh))
                {
                    qSlabBottomIn = qSlabBottomIn + theatFlux[ij, 1] * 0.5 * (slabLength - wallTh) / 2 / wallFh;
                }
                else
                {
                    qSlabBottomIn = qSlabBottomIn + theatFlux[ij, 1] * 1.125 * (slabLength - wallTh) / 2 / wallFh;
                }
            }

            double qSlabBottomOut = 0E0;
            for (int i = 0; i < wallFh; i++)
            {
                // Bottom-row cells from x = 0 outward. Here the wide cells come first and the
                // 0.0167 m cells sit next to the wall.
                int ij = 2 * i;
                if (i < (0.8 * wallFh))
                {
                    qSlabBottomOut = qSlabBottomOut + theatFlux[ij, 1] * 1.125 * (slabLength - wallTh) / 2 / wallFh;
                }
                else
                {
                    qSlabBottomOut = qSlabBottomOut + theatFlux[ij, 1] * 0.5 * (slabLength - wallTh) / 2 / wallFh;
                }
            }

            double qSlabTopOut = 0E0;
            for (int i = 0; i < wallFh; i++)
            {
                // Same sum for the top row of cells on the outdoor side.
                int ij = 2 * wallFhNodes * (wallFw - 1) + 2 * i;
                if (i < (0.8 * wallFh))
                {
                    qSlabTopOut = qSlabTopOut + theatFlux[ij, 1] * 1.125 * (slabLength - wallTh) / 2 / wallFh;
                }
                else
                {
                    qSlabTopOut = qSlabTopOut + theatFlux[ij, 1] * 0.5 * (slabLength - wallTh) / 2 / wallFh;
                }
            }

            double qSlabEndIn = 0E0;
            for (int i = 0; i < wallFw; i++)
            {
                // Uses the last cell of each slab row and weights its x flux by the row height
                // slabTh / wallFw.
                int ij = 2 * wallFhNodes - 1 + 2 * wallFhNodes * i;
                qSlabEndIn = qSlabEndIn + theatFlux[ij, 0] * slabTh / wallFw;
            }


            // Wall surface heat fluxes
            double qUpperWallIn = 0E0;
            for (int i = 0; i < gapFh; i++)
            {
                // For z = 3 this is element 1030 + 24i: the first triangle of the last cell in row
                // i of the upper block, on the room face at x = 0.7. It is weighted by that row's
                // height.
                int ij = 2 * wallFhNodes * wallFw - 1 + (2 * gapFw - 1) + 2 * gapFw * i;
                if (i < (0.2 * gapFh))
                {
                    qUpperWallIn = qUpperWallIn + theatFlux[ij, 0] * 0.5 * wallH / gapFh;
                }
                else
                {
                    qUpperWallIn = qUpperWallIn + theatFlux[ij, 0] * 1.125 * wallH / gapFh;
                }
            }

            double qUpperWallOut = 0E0;
            for (int i = 0; i < gapFh; i++)
            {
                // For z = 3 this is element 1009 + 24i: the second triangle of the first cell in
                // row i, on the outdoor face at x = 0.5.
                int ij = 2 * wallFhNodes * wallFw - 1 + 1 + 2 * gapFw * i + 1;
                if (i < (0.2 * gapFh))
                {
                    qUpperWallOut = qUpperWallOut + theatFlux[ij, 0] * 0.5 * wallH / gapFh;
                }
                else
                {
                    qUpperWallOut = qUpperWallOut + theatFlux[ij, 0] * 1.125 * wallH / gapFh;
                }
            }

            double qLowerWallIn = 0E0;
            for (int i = 0; i < gapFh; i++)
            {
                // For z = 3 the lower block begins at element 2088, so this is 2110 + 24i, the
                // even triangle of the last cell in each row, on the room face.
                int ij = 2 * wallFhNodes * wallFw + 2 * gapFw * gapFh - 1 + 2 * gapFw - 1 + 2 * gapFw * i;
                if (i < (0.2 * gapFh))
                {
                    qLowerWallIn = qLowerWallIn + theatFlux[ij, 0] * 0.5 * wallH / gapFh;
                }
                else
                {
                    qLowerWallIn = qLowerWallIn + theatFlux[ij, 0] * 1.125 * wallH / gapFh;
                }
            }

            double qLowerWallOut = 0E0;
            for (int i = 0; i < gapFh; i++)
            {
                // For z = 3 this is 2089 + 24i, the odd triangle of the first cell in each
                // lower-block row, on the outdoor face.
                int ij = 2 * wallFhNodes * wallFw + 2 * gapFw * gapFh + 2 * gapFw * i + 1;
                if (i < (0.2 * gapFh))
                {
                    qLowerWallOut = qLowerWallOut + theatFlux[ij, 0] * 0.5 * wallH / gapFh;
                }
                else
                {
                    qLowerWallOut = qLowerWallOut + theatFlux[ij, 0] * 1.125 * wallH / gapFh;
                }
            }

            double qSlabEndOut = 0E0;
            for (int i = 0; i < wallFw; i++)
            {
                // Uses the first cell of each slab row, at the x = 0 end, weighted by the row
                // height.
                int ij = 2 * wallFhNodes * i + 1;
                qSlabEndOut = qSlabEndOut + theatFlux[ij, 0] * slabTh / wallFw;
            }

            // Total heat fluxes

            Qi = Math.Abs(qSlabBottomIn) + Math.Abs(qSlabTopIn) + Math.Abs(qUpperWallIn) + Math.Abs(qLowerWallIn) + Math.Abs(qSlabEndIn);
            // Magnitudes are summed, so the direction of each flux is ignored. The mean of Qi and
            // Qo is then divided by Tin - Tout (39 K with the defaults, hence the divisor 78).
            // With the defaults wallU ≈ 1 / (0.1205 + 1.7612 + 0.1205) ≈ 0.4995, so about 1.498
            // W/mK of clear wall over the 3 m floor height is taken off to leave psi. kEffective /
            // wallTh is 0.5678 with the defaults.
            Qo = Math.Abs(qSlabBottomOut) + Math.Abs(qSlabTopOut) + Math.Abs(qUpperWallOut) + Math.Abs(qLowerWallOut) + Math.Abs(qSlabEndOut);

            // Thermal Transmittance
            double transmittance = (Qi + Qo) / (2 * (Tin - Tout));

            // Clear wall U-value
            double wallU = 1 / (1 / h + wallTh / kEffective + 1 / hi);

            // Calc delta Psi
            this.psi = transmittance - wallU * floorH;

            // Calc average u
            this.avgU = kEffective / wallTh + this.psi / floorH;
        }



        /// <summary>
        /// Runs the conventional case first and the broken case second, each writing its own
        /// column. The percentages at the end may compare against values left in a column by an
        /// earlier click.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
           
            try
            {
                if (conventional.Checked || broken.Checked)
                {
                    // Conventional Analysis
                    if (conventional.Checked)
                    {

                        // Clears the flag before analysis, so the break strip keeps kConventional.
                        inclTB = false;
                        analysis();

                        // Record results
                        convHeat.Text = ((Qi + Qo) / 2).ToString(".#");
                        // The heat output on the line above is the mean of Qi and Qo.
                        convPSI.Text = psi.ToString("0.###");
                        // Converts avgU back with the same 5.678 factor used on input, so R =
                        // 5.678 / avgU.
                        convR.Text = (1 / avgU * 5.678).ToString(".##");

                        this.Invalidate();
                    }

                    // Thermal bridging broken Analysis
                    if (broken.Checked)
                    {
                        // With the flag set, analysis gives the break strip kTB.
                        inclTB = true;
                        analysis();

                        // Record results
                        brokenHeat.Text = ((Qi + Qo) / 2).ToString(".#");
                        brokenPSI.Text = psi.ToString("0.###");
                        brokenR.Text = (1 / avgU * 5.678).ToString(".##");

                        this.Invalidate();
                    }
                } else
                {
                    // Nothing is computed here, but the percentage step below still runs on
                    // whatever values the result boxes already hold.
                    MessageBox.Show("Please check at least one analysis - 'Conventional' and/or 'Thermally Broken'");
                }

         
                // Calc percentage indexes
                if (brokenHeat.Text.Length > 0 && convHeat.Text.Length > 0)
                {
                    // Reads the values back from the formatted boxes, so it works with the rounded
                    // numbers. For example, a heat flow of 30.0 conventional against 20.0 broken
                    // gives 30 / 20 - 1 = 0.5, shown by the "p" format as 50%.
                    heatPc.Text = ((Double.Parse(convHeat.Text) / Double.Parse(brokenHeat.Text)) - 1).ToString("p");
                    psiPc.Text = ((Double.Parse(convPSI.Text) / Double.Parse(brokenPSI.Text)) - 1).ToString("p");
                    // The ratio is reversed for R, since a higher R is the better result. For
                    // example, 5 against 8 gives 1 - 5 / 8 = 37.5%.
                    rPc.Text = (1 - (Double.Parse(convR.Text) / Double.Parse(brokenR.Text))).ToString("p");
                }
            }
            catch (FormatException)
            {
                // Caught here from Double.Parse, either in analysis or in the percentage step.
                // Outputs written before the failure stay in their boxes.
                MessageBox.Show("Please enter a number in each input box");
            }
        }

        // Opens the website from the link label
        private void linkLabel1_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://www.thermal-tools.example");
        }
    }
}
